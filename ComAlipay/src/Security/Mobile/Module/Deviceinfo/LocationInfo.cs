/*
 * Exposes a Java object holding location, cell and Wi-Fi readings to .NET through JNI. Each
 * property accessor looks up a Java method ID on first use, caches it, then calls into the Java
 * object behind Handle, converting strings, booleans, doubles and lists across the boundary.
 * Managed code obtains instances through the static GetLocationInfo, which calls a Java static
 * factory with an Android Context and wraps the returned reference. In the other direction, each
 * n_ callback, reached through the cached delegate its Register attribute names, lets Java invoke
 * a managed override on a subclass. Every lookup goes through the shared class_ref, so the Java
 * class is resolved once.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Alipay.Security.Mobile.Module.Deviceinfo
{
	/// <summary>
	/// Binds this type to the named Java class. DoNotGenerateAcw tells the build not to emit a Java
	/// wrapper class for it, because the Java class itself is loaded at runtime.
	/// </summary>
	[Register ("com/alipay/security/mobile/module/deviceinfo/LocationInfo", DoNotGenerateAcw=true)]
	public class LocationInfo : global::Java.Lang.Object
	{
		/// <summary>
		/// Holds the cached JNI class reference; it stays IntPtr.Zero until class_ref is first
		/// read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Resolves the Java class by name on first access and returns the cached handle after
		/// that, because FindClass with a ref argument stores its result in java_class_handle.
		/// Every method-ID lookup in this type depends on it, so the class name here must match the
		/// Java class exactly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/alipay/security/mobile/module/deviceinfo/LocationInfo", ref java_class_handle); }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the boundary between this binding and any managed
		/// subclass. Accessors compare GetType() with ThresholdType to decide between a virtual and
		/// a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass reports a different GetType() but inherits this same ThresholdType,
		/// and that mismatch is what routes its calls down the nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LocationInfo); }
		}

		/// <summary>
		/// Wraps an existing Java reference. transfer says whether this wrapper takes over the
		/// reference, as GetLocationInfo does with TransferLocalRef, or leaves it with the caller.
		/// No other constructor is declared, so managed code cannot create a new Java object
		/// through this type.
		/// </summary>
		protected LocationInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the delegate for the Java-to-managed getBssid callback. It is built once and
		/// reused, and the static field keeps it reachable while Java may still call it.
		/// </summary>
		static Delegate cb_getBssid;
		/// <summary>
		/// The getter's Register attribute names this method by string, so renaming it breaks the
		/// link the runtime uses to find the callback. JNINativeWrapper.CreateDelegate wraps
		/// n_GetBssid so that managed exceptions are handled at the JNI boundary.
		/// </summary>
		static Delegate GetGetBssidHandler ()
		{
			if (cb_getBssid == null)
				cb_getBssid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBssid);
			return cb_getBssid;
		}

		/// <summary>
		/// Runs when Java calls getBssid on an instance whose managed type overrides Bssid. It
		/// finds the managed peer for native__this without taking over Java's reference, reads the
		/// property, and returns a new Java string local reference for Java to receive.
		/// </summary>
		static IntPtr n_GetBssid (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Bssid);
		}

		/// <summary>
		/// Cached delegate for the setBssid callback. Like the getter's, it is created lazily and
		/// kept alive by the static field.
		/// </summary>
		static Delegate cb_setBssid_Ljava_lang_String_;
		static Delegate GetSetBssid_Ljava_lang_String_Handler ()
		{
			if (cb_setBssid_Ljava_lang_String_ == null)
				cb_setBssid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBssid_Ljava_lang_String_);
			return cb_setBssid_Ljava_lang_String_;
		}

		/// <summary>
		/// Java passes the argument as a borrowed reference, so GetString uses DoNotTransfer: it
		/// converts the string and leaves deleting the reference to Java.
		/// </summary>
		static void n_SetBssid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Bssid = p0;
		}

		/// <summary>
		/// Method IDs start at IntPtr.Zero and are filled on first use. They stay valid as long as
		/// the class is loaded, so caching them saves a lookup on every call.
		/// </summary>
		static IntPtr id_getBssid;
		static IntPtr id_setBssid_Ljava_lang_String_;
		/// <summary>
		/// Reads and writes go to the Java object through getBssid and setBssid. Nothing is stored
		/// on the managed side, so every get crosses into Java.
		/// </summary>
		public virtual unsafe string Bssid {
			[Register ("getBssid", "()Ljava/lang/String;", "GetGetBssidHandler")]
			get {
				if (id_getBssid == IntPtr.Zero)
					id_getBssid = JNIEnv.GetMethodID (class_ref, "getBssid", "()Ljava/lang/String;");
				// When the runtime type is exactly LocationInfo, a normal virtual call lets Java
				// dispatch. For a managed subclass, the nonvirtual call pins the Java base
				// implementation. A virtual call would reach the subclass's Java peer, come back
				// through n_GetBssid to the override, and loop if that override calls base.Bssid.
				// The nonvirtual path looks up its ID on ThresholdClass on every call instead of
				// using the cached field.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBssid), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBssid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBssid", "(Ljava/lang/String;)V", "GetSetBssid_Ljava_lang_String_Handler")]
			set {
				// The managed string is copied into a new Java local reference before the call.
				// The finally block deletes that reference whether the call returns or throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					// The single argument goes in a one-element JValue array on the stack, which
					// is why the property is marked unsafe. The array only needs to live until the
					// synchronous JNI call returns.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					// The setter's ID is cached apart from the getter's because the two Java
					// methods have different signatures.
					if (id_setBssid_Ljava_lang_String_ == IntPtr.Zero)
						id_setBssid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setBssid", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setBssid_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBssid", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Deleting the reference here keeps the JNI local reference table from filling
					// up when the setter is called many times within one native frame.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// CellConnectivity crosses JNI as a primitive boolean, so neither its callback nor its
		/// getter has any reference to release.
		/// </summary>
		static Delegate cb_getCellConnectivity;
		static Delegate GetGetCellConnectivityHandler ()
		{
			if (cb_getCellConnectivity == null)
				cb_getCellConnectivity = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetCellConnectivity);
			return cb_getCellConnectivity;
		}

		/// <summary>
		/// Returns the managed override's bool directly; JNI maps it to Java's boolean, signature
		/// Z.
		/// </summary>
		static bool n_GetCellConnectivity (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CellConnectivity;
		}

		static IntPtr id_getCellConnectivity;
		/// <summary>
		/// Read-only, because only getCellConnectivity is bound; there is no setter or setter
		/// callback for this property.
		/// </summary>
		public virtual bool CellConnectivity {
			[Register ("getCellConnectivity", "()Z", "GetGetCellConnectivityHandler")]
			get {
				if (id_getCellConnectivity == IntPtr.Zero)
					id_getCellConnectivity = JNIEnv.GetMethodID (class_ref, "getCellConnectivity", "()Z");
				// Uses the same virtual or nonvirtual choice as Bssid. CallBooleanMethod returns
				// the primitive, with no local reference to manage.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getCellConnectivity);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCellConnectivity", "()Z"));
			}
		}

		/// <summary>
		/// Callback delegate for getCellId, following the same lazy, cached pattern as the other
		/// string getters.
		/// </summary>
		static Delegate cb_getCellId;
		static Delegate GetGetCellIdHandler ()
		{
			if (cb_getCellId == null)
				cb_getCellId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCellId);
			return cb_getCellId;
		}

		/// <summary>
		/// Turns the override's managed string into a new Java local reference for Java to take as
		/// the return value.
		/// </summary>
		static IntPtr n_GetCellId (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CellId);
		}

		static Delegate cb_setCellId_Ljava_lang_String_;
		static Delegate GetSetCellId_Ljava_lang_String_Handler ()
		{
			if (cb_setCellId_Ljava_lang_String_ == null)
				cb_setCellId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCellId_Ljava_lang_String_);
			return cb_setCellId_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java argument and assigns it through the CellId property, so a
		/// managed override of the setter receives it.
		/// </summary>
		static void n_SetCellId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CellId = p0;
		}

		static IntPtr id_getCellId;
		static IntPtr id_setCellId_Ljava_lang_String_;
		/// <summary>
		/// Wraps the getCellId and setCellId pair with signature ()Ljava/lang/String; and
		/// (Ljava/lang/String;)V. Each read calls into Java again rather than returning a cached
		/// value.
		/// </summary>
		public virtual unsafe string CellId {
			[Register ("getCellId", "()Ljava/lang/String;", "GetGetCellIdHandler")]
			get {
				if (id_getCellId == IntPtr.Zero)
					id_getCellId = JNIEnv.GetMethodID (class_ref, "getCellId", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCellId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCellId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setCellId", "(Ljava/lang/String;)V", "GetSetCellId_Ljava_lang_String_Handler")]
			set {
				// The new string reference is owned by this setter until the finally block deletes
				// it, so it must not be stored elsewhere.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setCellId_Ljava_lang_String_ == IntPtr.Zero)
						id_setCellId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCellId", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setCellId_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCellId", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for getCellRssi, whose Java signature ()D returns a double.
		/// </summary>
		static Delegate cb_getCellRssi;
		static Delegate GetGetCellRssiHandler ()
		{
			if (cb_getCellRssi == null)
				cb_getCellRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetCellRssi);
			return cb_getCellRssi;
		}

		/// <summary>
		/// Returns the override's double as is; no conversion or reference handling is involved.
		/// </summary>
		static double n_GetCellRssi (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CellRssi;
		}

		static IntPtr id_getCellRssi;
		/// <summary>
		/// No set accessor, because the Java setter setCellRssi takes an int while this getter
		/// returns a double, and a C# property needs one type for both. Writing goes through the
		/// SetCellRssi method near the end of the class.
		/// </summary>
		public virtual double CellRssi {
			[Register ("getCellRssi", "()D", "GetGetCellRssiHandler")]
			get {
				if (id_getCellRssi == IntPtr.Zero)
					id_getCellRssi = JNIEnv.GetMethodID (class_ref, "getCellRssi", "()D");
				// Uses CallDoubleMethod for the ()D signature; the nonvirtual branch exists for
				// subclasses, as in the other accessors.
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod  (Handle, id_getCellRssi);
				else
					return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCellRssi", "()D"));
			}
		}

		/// <summary>
		/// Delegate for isGPSOpen, a boolean getter whose Java name starts with is rather than get.
		/// </summary>
		static Delegate cb_isGPSOpen;
		static Delegate GetIsGPSOpenHandler ()
		{
			if (cb_isGPSOpen == null)
				cb_isGPSOpen = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGPSOpen);
			return cb_isGPSOpen;
		}

		/// <summary>
		/// Hands the override's bool straight back to Java.
		/// </summary>
		static bool n_IsGPSOpen (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGPSOpen;
		}

		static IntPtr id_isGPSOpen;
		/// <summary>
		/// Read-only property backed only by isGPSOpen, signature ()Z.
		/// </summary>
		public virtual bool IsGPSOpen {
			[Register ("isGPSOpen", "()Z", "GetIsGPSOpenHandler")]
			get {
				if (id_isGPSOpen == IntPtr.Zero)
					id_isGPSOpen = JNIEnv.GetMethodID (class_ref, "isGPSOpen", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isGPSOpen);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isGPSOpen", "()Z"));
			}
		}

		/// <summary>
		/// Delegate for getIsWifiActive. The Java method returns a string, not a boolean.
		/// </summary>
		static Delegate cb_getIsWifiActive;
		static Delegate GetGetIsWifiActiveHandler ()
		{
			if (cb_getIsWifiActive == null)
				cb_getIsWifiActive = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIsWifiActive);
			return cb_getIsWifiActive;
		}

		/// <summary>
		/// Converts the override's string to a Java local reference for the return value.
		/// </summary>
		static IntPtr n_GetIsWifiActive (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.IsWifiActive);
		}

		static Delegate cb_setIsWifiActive_Ljava_lang_String_;
		static Delegate GetSetIsWifiActive_Ljava_lang_String_Handler ()
		{
			if (cb_setIsWifiActive_Ljava_lang_String_ == null)
				cb_setIsWifiActive_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIsWifiActive_Ljava_lang_String_);
			return cb_setIsWifiActive_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives the Java string without taking ownership and assigns it through IsWifiActive.
		/// </summary>
		static void n_SetIsWifiActive_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IsWifiActive = p0;
		}

		static IntPtr id_getIsWifiActive;
		static IntPtr id_setIsWifiActive_Ljava_lang_String_;
		/// <summary>
		/// Despite its name, this property carries a string, matching the Java signature
		/// ()Ljava/lang/String;, so callers compare text rather than test a bool.
		/// </summary>
		public virtual unsafe string IsWifiActive {
			[Register ("getIsWifiActive", "()Ljava/lang/String;", "GetGetIsWifiActiveHandler")]
			get {
				if (id_getIsWifiActive == IntPtr.Zero)
					id_getIsWifiActive = JNIEnv.GetMethodID (class_ref, "getIsWifiActive", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getIsWifiActive), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIsWifiActive", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setIsWifiActive", "(Ljava/lang/String;)V", "GetSetIsWifiActive_Ljava_lang_String_Handler")]
			set {
				// Creates the Java copy of value; the finally block below deletes it.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setIsWifiActive_Ljava_lang_String_ == IntPtr.Zero)
						id_setIsWifiActive_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setIsWifiActive", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setIsWifiActive_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIsWifiActive", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for isWifiEncrypted, a primitive boolean getter.
		/// </summary>
		static Delegate cb_isWifiEncrypted;
		static Delegate GetIsWifiEncryptedHandler ()
		{
			if (cb_isWifiEncrypted == null)
				cb_isWifiEncrypted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsWifiEncrypted);
			return cb_isWifiEncrypted;
		}

		/// <summary>
		/// Returns the override's bool directly to Java.
		/// </summary>
		static bool n_IsWifiEncrypted (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsWifiEncrypted;
		}

		static IntPtr id_isWifiEncrypted;
		/// <summary>
		/// Read-only, with only isWifiEncrypted bound, signature ()Z.
		/// </summary>
		public virtual bool IsWifiEncrypted {
			[Register ("isWifiEncrypted", "()Z", "GetIsWifiEncryptedHandler")]
			get {
				if (id_isWifiEncrypted == IntPtr.Zero)
					id_isWifiEncrypted = JNIEnv.GetMethodID (class_ref, "isWifiEncrypted", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isWifiEncrypted);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isWifiEncrypted", "()Z"));
			}
		}

		/// <summary>
		/// Delegate for getLac, which returns a Java string.
		/// </summary>
		static Delegate cb_getLac;
		static Delegate GetGetLacHandler ()
		{
			if (cb_getLac == null)
				cb_getLac = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLac);
			return cb_getLac;
		}

		/// <summary>
		/// Wraps the override's result as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetLac (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Lac);
		}

		static Delegate cb_setLac_Ljava_lang_String_;
		static Delegate GetSetLac_Ljava_lang_String_Handler ()
		{
			if (cb_setLac_Ljava_lang_String_ == null)
				cb_setLac_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLac_Ljava_lang_String_);
			return cb_setLac_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed argument and assigns it through Lac.
		/// </summary>
		static void n_SetLac_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Lac = p0;
		}

		static IntPtr id_getLac;
		static IntPtr id_setLac_Ljava_lang_String_;
		/// <summary>
		/// String property backed by getLac and setLac. Every read goes to Java again.
		/// </summary>
		public virtual unsafe string Lac {
			[Register ("getLac", "()Ljava/lang/String;", "GetGetLacHandler")]
			get {
				if (id_getLac == IntPtr.Zero)
					id_getLac = JNIEnv.GetMethodID (class_ref, "getLac", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLac), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLac", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLac", "(Ljava/lang/String;)V", "GetSetLac_Ljava_lang_String_Handler")]
			set {
				// The local reference made here is released in finally, even if the Java setter
				// throws.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setLac_Ljava_lang_String_ == IntPtr.Zero)
						id_setLac_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLac", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLac_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLac", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for getLatitude, which returns a string rather than a number.
		/// </summary>
		static Delegate cb_getLatitude;
		static Delegate GetGetLatitudeHandler ()
		{
			if (cb_getLatitude == null)
				cb_getLatitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLatitude);
			return cb_getLatitude;
		}

		/// <summary>
		/// Returns the override's text unchanged; no numeric formatting happens at this boundary.
		/// </summary>
		static IntPtr n_GetLatitude (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Latitude);
		}

		static Delegate cb_setLatitude_Ljava_lang_String_;
		static Delegate GetSetLatitude_Ljava_lang_String_Handler ()
		{
			if (cb_setLatitude_Ljava_lang_String_ == null)
				cb_setLatitude_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLatitude_Ljava_lang_String_);
			return cb_setLatitude_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns the converted Java string through Latitude.
		/// </summary>
		static void n_SetLatitude_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Latitude = p0;
		}

		static IntPtr id_getLatitude;
		static IntPtr id_setLatitude_Ljava_lang_String_;
		/// <summary>
		/// Latitude is a string in the Java signature, so any numeric parsing is left to the
		/// caller. double.Parse on it depends on the current culture's decimal separator unless a
		/// culture is given.
		/// </summary>
		public virtual unsafe string Latitude {
			[Register ("getLatitude", "()Ljava/lang/String;", "GetGetLatitudeHandler")]
			get {
				if (id_getLatitude == IntPtr.Zero)
					id_getLatitude = JNIEnv.GetMethodID (class_ref, "getLatitude", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLatitude), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLatitude", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLatitude", "(Ljava/lang/String;)V", "GetSetLatitude_Ljava_lang_String_Handler")]
			set {
				// Creates the Java string argument; deleted in finally.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setLatitude_Ljava_lang_String_ == IntPtr.Zero)
						id_setLatitude_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLatitude", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLatitude_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLatitude", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for getLongitude, a string-returning getter like getLatitude.
		/// </summary>
		static Delegate cb_getLongitude;
		static Delegate GetGetLongitudeHandler ()
		{
			if (cb_getLongitude == null)
				cb_getLongitude = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLongitude);
			return cb_getLongitude;
		}

		/// <summary>
		/// Returns the override's string as a new Java local reference.
		/// </summary>
		static IntPtr n_GetLongitude (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Longitude);
		}

		static Delegate cb_setLongitude_Ljava_lang_String_;
		static Delegate GetSetLongitude_Ljava_lang_String_Handler ()
		{
			if (cb_setLongitude_Ljava_lang_String_ == null)
				cb_setLongitude_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLongitude_Ljava_lang_String_);
			return cb_setLongitude_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java argument and assigns it through Longitude.
		/// </summary>
		static void n_SetLongitude_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Longitude = p0;
		}

		static IntPtr id_getLongitude;
		static IntPtr id_setLongitude_Ljava_lang_String_;
		/// <summary>
		/// String property over getLongitude and setLongitude; as with Latitude, turning it into a
		/// number is up to the caller.
		/// </summary>
		public virtual unsafe string Longitude {
			[Register ("getLongitude", "()Ljava/lang/String;", "GetGetLongitudeHandler")]
			get {
				if (id_getLongitude == IntPtr.Zero)
					id_getLongitude = JNIEnv.GetMethodID (class_ref, "getLongitude", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLongitude), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLongitude", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLongitude", "(Ljava/lang/String;)V", "GetSetLongitude_Ljava_lang_String_Handler")]
			set {
				// The argument reference lives only until the finally block deletes it.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setLongitude_Ljava_lang_String_ == IntPtr.Zero)
						id_setLongitude_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLongitude", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setLongitude_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLongitude", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for getMcc, which returns a Java string.
		/// </summary>
		static Delegate cb_getMcc;
		static Delegate GetGetMccHandler ()
		{
			if (cb_getMcc == null)
				cb_getMcc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMcc);
			return cb_getMcc;
		}

		/// <summary>
		/// Wraps the override's string for Java.
		/// </summary>
		static IntPtr n_GetMcc (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Mcc);
		}

		static Delegate cb_setMcc_Ljava_lang_String_;
		static Delegate GetSetMcc_Ljava_lang_String_Handler ()
		{
			if (cb_setMcc_Ljava_lang_String_ == null)
				cb_setMcc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMcc_Ljava_lang_String_);
			return cb_setMcc_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns the converted Java string through Mcc.
		/// </summary>
		static void n_SetMcc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Mcc = p0;
		}

		static IntPtr id_getMcc;
		static IntPtr id_setMcc_Ljava_lang_String_;
		/// <summary>
		/// String property over getMcc and setMcc, read from Java on every access.
		/// </summary>
		public virtual unsafe string Mcc {
			[Register ("getMcc", "()Ljava/lang/String;", "GetGetMccHandler")]
			get {
				if (id_getMcc == IntPtr.Zero)
					id_getMcc = JNIEnv.GetMethodID (class_ref, "getMcc", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMcc), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMcc", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMcc", "(Ljava/lang/String;)V", "GetSetMcc_Ljava_lang_String_Handler")]
			set {
				// Java copy of value, released in finally.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setMcc_Ljava_lang_String_ == IntPtr.Zero)
						id_setMcc_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMcc", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMcc_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMcc", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for getMnc, another string getter.
		/// </summary>
		static Delegate cb_getMnc;
		static Delegate GetGetMncHandler ()
		{
			if (cb_getMnc == null)
				cb_getMnc = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMnc);
			return cb_getMnc;
		}

		/// <summary>
		/// Returns a new Java local reference built from the override's string.
		/// </summary>
		static IntPtr n_GetMnc (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Mnc);
		}

		static Delegate cb_setMnc_Ljava_lang_String_;
		static Delegate GetSetMnc_Ljava_lang_String_Handler ()
		{
			if (cb_setMnc_Ljava_lang_String_ == null)
				cb_setMnc_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMnc_Ljava_lang_String_);
			return cb_setMnc_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed argument and assigns it through Mnc.
		/// </summary>
		static void n_SetMnc_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Mnc = p0;
		}

		static IntPtr id_getMnc;
		static IntPtr id_setMnc_Ljava_lang_String_;
		/// <summary>
		/// String property over getMnc and setMnc.
		/// </summary>
		public virtual unsafe string Mnc {
			[Register ("getMnc", "()Ljava/lang/String;", "GetGetMncHandler")]
			get {
				if (id_getMnc == IntPtr.Zero)
					id_getMnc = JNIEnv.GetMethodID (class_ref, "getMnc", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMnc), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMnc", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setMnc", "(Ljava/lang/String;)V", "GetSetMnc_Ljava_lang_String_Handler")]
			set {
				// Argument reference created for the call and deleted in finally.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setMnc_Ljava_lang_String_ == IntPtr.Zero)
						id_setMnc_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMnc", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMnc_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMnc", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for getSsid, which returns a Java string.
		/// </summary>
		static Delegate cb_getSsid;
		static Delegate GetGetSsidHandler ()
		{
			if (cb_getSsid == null)
				cb_getSsid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSsid);
			return cb_getSsid;
		}

		/// <summary>
		/// Wraps the override's string for Java to receive.
		/// </summary>
		static IntPtr n_GetSsid (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Ssid);
		}

		static Delegate cb_setSsid_Ljava_lang_String_;
		static Delegate GetSetSsid_Ljava_lang_String_Handler ()
		{
			if (cb_setSsid_Ljava_lang_String_ == null)
				cb_setSsid_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSsid_Ljava_lang_String_);
			return cb_setSsid_Ljava_lang_String_;
		}

		/// <summary>
		/// Assigns the converted Java string through Ssid.
		/// </summary>
		static void n_SetSsid_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Ssid = p0;
		}

		static IntPtr id_getSsid;
		static IntPtr id_setSsid_Ljava_lang_String_;
		/// <summary>
		/// String property over getSsid and setSsid; every read goes to Java.
		/// </summary>
		public virtual unsafe string Ssid {
			[Register ("getSsid", "()Ljava/lang/String;", "GetGetSsidHandler")]
			get {
				if (id_getSsid == IntPtr.Zero)
					id_getSsid = JNIEnv.GetMethodID (class_ref, "getSsid", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSsid), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSsid", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSsid", "(Ljava/lang/String;)V", "GetSetSsid_Ljava_lang_String_Handler")]
			set {
				// Java copy of value, released in finally.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setSsid_Ljava_lang_String_ == IntPtr.Zero)
						id_setSsid_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSsid", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSsid_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSsid", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Delegate for getWifiListNearby, whose Java return type is java.util.List.
		/// </summary>
		static Delegate cb_getWifiListNearby;
		static Delegate GetGetWifiListNearbyHandler ()
		{
			if (cb_getWifiListNearby == null)
				cb_getWifiListNearby = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWifiListNearby);
			return cb_getWifiListNearby;
		}

		static IntPtr n_GetWifiListNearby (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the override's managed list into a Java list local reference
			// for Java to receive as the return value.
			return JavaList<IDictionary<string, string>>.ToLocalJniHandle (__this.WifiListNearby);
		}

		static IntPtr id_getWifiListNearby;
		/// <summary>
		/// Read-only, exposing the Java list as a list of string-to-string dictionaries. There is
		/// no setter because only getWifiListNearby is bound.
		/// </summary>
		public virtual IList<IDictionary<string, string>> WifiListNearby {
			[Register ("getWifiListNearby", "()Ljava/util/List;", "GetGetWifiListNearbyHandler")]
			get {
				if (id_getWifiListNearby == IntPtr.Zero)
					id_getWifiListNearby = JNIEnv.GetMethodID (class_ref, "getWifiListNearby", "()Ljava/util/List;");
				// FromJniHandle is given the returned java.util.List reference with
				// TransferLocalRef, so the JavaList wrapper takes ownership of that reference.
				if (GetType () == ThresholdType)
					return JavaList<IDictionary<string, string>>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getWifiListNearby), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<IDictionary<string, string>>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiListNearby", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate for getWifiStrength, which returns a string rather than a number.
		/// </summary>
		static Delegate cb_getWifiStrength;
		static Delegate GetGetWifiStrengthHandler ()
		{
			if (cb_getWifiStrength == null)
				cb_getWifiStrength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWifiStrength);
			return cb_getWifiStrength;
		}

		/// <summary>
		/// Returns the override's string as a new Java local reference.
		/// </summary>
		static IntPtr n_GetWifiStrength (IntPtr jnienv, IntPtr native__this)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.WifiStrength);
		}

		static Delegate cb_setWifiStrength_Ljava_lang_String_;
		static Delegate GetSetWifiStrength_Ljava_lang_String_Handler ()
		{
			if (cb_setWifiStrength_Ljava_lang_String_ == null)
				cb_setWifiStrength_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetWifiStrength_Ljava_lang_String_);
			return cb_setWifiStrength_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the borrowed Java argument and assigns it through WifiStrength.
		/// </summary>
		static void n_SetWifiStrength_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.WifiStrength = p0;
		}

		static IntPtr id_getWifiStrength;
		static IntPtr id_setWifiStrength_Ljava_lang_String_;
		/// <summary>
		/// String property over getWifiStrength and setWifiStrength; converting it to a number is
		/// left to the caller.
		/// </summary>
		public virtual unsafe string WifiStrength {
			[Register ("getWifiStrength", "()Ljava/lang/String;", "GetGetWifiStrengthHandler")]
			get {
				if (id_getWifiStrength == IntPtr.Zero)
					id_getWifiStrength = JNIEnv.GetMethodID (class_ref, "getWifiStrength", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiStrength), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiStrength", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setWifiStrength", "(Ljava/lang/String;)V", "GetSetWifiStrength_Ljava_lang_String_Handler")]
			set {
				// Creates the Java string argument, deleted in finally whether or not the call
				// succeeds.
				IntPtr native_p0 = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_p0);
					if (id_setWifiStrength_Ljava_lang_String_ == IntPtr.Zero)
						id_setWifiStrength_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setWifiStrength", "(Ljava/lang/String;)V");
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setWifiStrength_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWifiStrength", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Cached ID for the static Java factory; it is filled on first call like the instance
		/// method IDs.
		/// </summary>
		static IntPtr id_getLocationInfo_Landroid_content_Context_;
		/// <summary>
		/// The empty connector string means no callback is registered. The Java method is static,
		/// so no managed subclass can override it.
		/// </summary>
		[Register ("getLocationInfo", "(Landroid/content/Context;)Lcom/alipay/security/mobile/module/deviceinfo/LocationInfo;", "")]
		public static unsafe LocationInfo GetLocationInfo (global::Android.Content.Context p0)
		{
			// Uses GetStaticMethodID because getLocationInfo is static on the Java side. For the
			// same reason there is no ThresholdType check and no nonvirtual branch.
			if (id_getLocationInfo_Landroid_content_Context_ == IntPtr.Zero)
				id_getLocationInfo_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getLocationInfo", "(Landroid/content/Context;)Lcom/alipay/security/mobile/module/deviceinfo/LocationInfo;");
			JValue* __args = stackalloc JValue [1];
			// The Android Context goes to Java as an object reference through JValue.
			__args [0] = new JValue (p0);
			// CallStaticObjectMethod is invoked on class_ref, not on an instance. GetObject wraps
			// the returned reference as a LocationInfo and takes over the local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<LocationInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getLocationInfo_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for the setCellRssi callback, whose Java signature (I)V takes an int.
		/// </summary>
		static Delegate cb_setCellRssi_I;
		static Delegate GetSetCellRssi_IHandler ()
		{
			if (cb_setCellRssi_I == null)
				cb_setCellRssi_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetCellRssi_I);
			return cb_setCellRssi_I;
		}

		/// <summary>
		/// Java passes the int as a primitive, so the callback forwards it with no conversion or
		/// reference cleanup.
		/// </summary>
		static void n_SetCellRssi_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			LocationInfo __this = global::Java.Lang.Object.GetObject<LocationInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetCellRssi (p0);
		}

		static IntPtr id_setCellRssi_I;
		/// <summary>
		/// Virtual, so a subclass can override it; Java reaches that override through
		/// n_SetCellRssi_I.
		/// </summary>
		[Register ("setCellRssi", "(I)V", "GetSetCellRssi_IHandler")]
		public virtual unsafe void SetCellRssi (int p0)
		{
			if (id_setCellRssi_I == IntPtr.Zero)
				id_setCellRssi_I = JNIEnv.GetMethodID (class_ref, "setCellRssi", "(I)V");
			// The int goes into the JValue as a Java int. Unlike the string setters, there is no
			// local reference to create or delete, so no try/finally is needed.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			// The same threshold check as the properties: a virtual call for an exact
			// LocationInfo, a nonvirtual call to the Java base method for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setCellRssi_I, __args);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCellRssi", "(I)V"), __args);
		}

	}
}
