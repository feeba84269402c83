/*
 * Wraps one Java device-environment object so managed code can read build properties, SIM, USB,
 * Wi-Fi and network details, a rooted flag and an emulator check through JNI. Each member resolves
 * its Java method ID once, caches it in a static field, calls it on the wrapped Handle and
 * converts the result: strings through JNIEnv.GetString, booleans directly. Most members also have
 * a static n_ callback and a lazily built delegate, reached by the handler name in the Register
 * attribute, so Java can call into a managed subclass's override. Calls are virtual when the
 * object is exactly this wrapper type and non-virtual against ThresholdClass otherwise, so an
 * override that calls its base reaches the Java code instead of looping back into itself. Managed
 * code gets an instance from the static Instance property or when the runtime wraps an existing
 * reference, since the only constructor is protected.
 */
using System;
using Android.Runtime;

namespace Com.Alipay.Security.Mobile.Module.Deviceinfo {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']"
	[global::Android.Runtime.Register ("com/alipay/security/mobile/module/deviceinfo/EnvironmentInfo", DoNotGenerateAcw=true)]
	public class EnvironmentInfo : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI reference to the Java class, filled in by JNIEnv.FindClass the first time
		/// class_ref is read; new hides the base member of the same name so this wrapper resolves
		/// its own class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every instance method-ID lookup and the static Instance call go through here, so the
		/// class is found on first access and the ref field makes later reads reuse it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alipay/security/mobile/module/deviceinfo/EnvironmentInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class used for non-virtual calls when the managed object is a subclass; it is always
		/// this wrapper's own Java class, so base calls from an override land on the Java
		/// implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this with GetType(); equality means no managed subclass is
		/// involved and a plain virtual JNI call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (EnvironmentInfo); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, such as the one Instance
		/// returns; transfer says whether the wrapper takes over the JNI reference or only borrows
		/// it.
		/// </summary>
		protected EnvironmentInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Holds the marshalling delegate once built, so later registrations reuse the same
		/// delegate instead of creating another.
		/// </summary>
		static Delegate cb_getBuildDisplayId;
#pragma warning disable 0169
		/// <summary>
		/// Reached by name from the Register attribute on BuildDisplayId when a managed subclass
		/// overrides the property; nothing in this file calls it directly.
		/// </summary>
		static Delegate GetGetBuildDisplayIdHandler ()
		{
			// CreateDelegate wraps n_GetBuildDisplayId in a delegate matching the JNI shape (env,
			// this) -> object reference.
			if (cb_getBuildDisplayId == null)
				cb_getBuildDisplayId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuildDisplayId);
			return cb_getBuildDisplayId;
		}

		/// <summary>
		/// Java-to-managed entry: finds the managed peer for native__this without taking over the
		/// caller's reference, reads the possibly overridden BuildDisplayId and hands it back to
		/// Java as a new Java string.
		/// </summary>
		static IntPtr n_GetBuildDisplayId (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BuildDisplayId);
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for getBuildDisplayId, resolved once against class_ref; IntPtr.Zero means
		/// it has not been looked up yet.
		/// </summary>
		static IntPtr id_getBuildDisplayId;
		public unsafe virtual string BuildDisplayId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getBuildDisplayId' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBuildDisplayId", "()Ljava/lang/String;", "GetGetBuildDisplayIdHandler")]
			get {
				// Only the first access pays for the lookup; later calls reuse the stored ID.
				if (id_getBuildDisplayId == IntPtr.Zero)
					id_getBuildDisplayId = JNIEnv.GetMethodID (class_ref, "getBuildDisplayId", "()Ljava/lang/String;");
				// For a plain EnvironmentInfo, GetType() equals ThresholdType and the Java method
				// is called virtually. For a managed subclass whose override calls
				// base.BuildDisplayId, the types differ, so the call is made non-virtually on
				// ThresholdClass; a virtual call there would route back through
				// n_GetBuildDisplayId into the override. In both branches TransferLocalRef lets
				// GetString convert the returned local reference and release it.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildDisplayId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildDisplayId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same trio as BuildDisplayId for getBuildTags: cached delegate, Java-to-managed callback,
		/// cached method ID.
		/// </summary>
		static Delegate cb_getBuildTags;
#pragma warning disable 0169
		static Delegate GetGetBuildTagsHandler ()
		{
			if (cb_getBuildTags == null)
				cb_getBuildTags = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuildTags);
			return cb_getBuildTags;
		}

		/// <summary>
		/// Runs only when registration has bound getBuildTags to this handler; NewString returns a
		/// fresh local reference for Java to consume.
		/// </summary>
		static IntPtr n_GetBuildTags (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BuildTags);
		}
#pragma warning restore 0169

		/// <summary>
		/// Resolved against class_ref, so this cached ID serves the virtual branch below.
		/// </summary>
		static IntPtr id_getBuildTags;
		public unsafe virtual string BuildTags {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getBuildTags' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBuildTags", "()Ljava/lang/String;", "GetGetBuildTagsHandler")]
			get {
				if (id_getBuildTags == IntPtr.Zero)
					id_getBuildTags = JNIEnv.GetMethodID (class_ref, "getBuildTags", "()Ljava/lang/String;");
				// The non-virtual branch asks ThresholdClass for the method ID on every call; only
				// the virtual branch uses the cached field.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildTags), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildTags", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getBuildVersionIncremental callback, built on first request by
		/// the handler below.
		/// </summary>
		static Delegate cb_getBuildVersionIncremental;
#pragma warning disable 0169
		static Delegate GetGetBuildVersionIncrementalHandler ()
		{
			if (cb_getBuildVersionIncremental == null)
				cb_getBuildVersionIncremental = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuildVersionIncremental);
			return cb_getBuildVersionIncremental;
		}

		static IntPtr n_GetBuildVersionIncremental (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves native__this owned by the Java caller; the managed wrapper
			// found for it does not release it.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BuildVersionIncremental);
		}
#pragma warning restore 0169

		static IntPtr id_getBuildVersionIncremental;
		public unsafe virtual string BuildVersionIncremental {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getBuildVersionIncremental' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBuildVersionIncremental", "()Ljava/lang/String;", "GetGetBuildVersionIncrementalHandler")]
			get {
				// Lazy one-time lookup of the method ID, as in the other getters.
				if (id_getBuildVersionIncremental == IntPtr.Zero)
					id_getBuildVersionIncremental = JNIEnv.GetMethodID (class_ref, "getBuildVersionIncremental", "()Ljava/lang/String;");
				// Virtual call for exact EnvironmentInfo instances, non-virtual on ThresholdClass
				// for managed subclasses.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildVersionIncremental), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildVersionIncremental", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getBuildVersionRelease, following the same handler pattern.
		/// </summary>
		static Delegate cb_getBuildVersionRelease;
#pragma warning disable 0169
		static Delegate GetGetBuildVersionReleaseHandler ()
		{
			if (cb_getBuildVersionRelease == null)
				cb_getBuildVersionRelease = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuildVersionRelease);
			return cb_getBuildVersionRelease;
		}

		static IntPtr n_GetBuildVersionRelease (IntPtr jnienv, IntPtr native__this)
		{
			// Reads the managed BuildVersionRelease, so a subclass override decides what Java sees
			// when Java calls through this callback.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BuildVersionRelease);
		}
#pragma warning restore 0169

		static IntPtr id_getBuildVersionRelease;
		/// <summary>
		/// Only a getter is bound, so the property is read-only from managed code.
		/// </summary>
		public unsafe virtual string BuildVersionRelease {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getBuildVersionRelease' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBuildVersionRelease", "()Ljava/lang/String;", "GetGetBuildVersionReleaseHandler")]
			get {
				// Method ID cached after the first successful lookup.
				if (id_getBuildVersionRelease == IntPtr.Zero)
					id_getBuildVersionRelease = JNIEnv.GetMethodID (class_ref, "getBuildVersionRelease", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildVersionRelease), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildVersionRelease", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getBuildVersionSDK.
		/// </summary>
		static Delegate cb_getBuildVersionSDK;
#pragma warning disable 0169
		static Delegate GetGetBuildVersionSDKHandler ()
		{
			if (cb_getBuildVersionSDK == null)
				cb_getBuildVersionSDK = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBuildVersionSDK);
			return cb_getBuildVersionSDK;
		}

		static IntPtr n_GetBuildVersionSDK (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BuildVersionSDK);
		}
#pragma warning restore 0169

		static IntPtr id_getBuildVersionSDK;
		/// <summary>
		/// Typed as string because the Java signature ()Ljava/lang/String; returns a String;
		/// callers wanting a number must parse it themselves.
		/// </summary>
		public unsafe virtual string BuildVersionSDK {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getBuildVersionSDK' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getBuildVersionSDK", "()Ljava/lang/String;", "GetGetBuildVersionSDKHandler")]
			get {
				if (id_getBuildVersionSDK == IntPtr.Zero)
					id_getBuildVersionSDK = JNIEnv.GetMethodID (class_ref, "getBuildVersionSDK", "()Ljava/lang/String;");
				// Same dispatch choice as the other getters, with the result converted from a Java
				// string.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBuildVersionSDK), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBuildVersionSDK", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for the getGsmSimState callback.
		/// </summary>
		static Delegate cb_getGsmSimState;
#pragma warning disable 0169
		static Delegate GetGetGsmSimStateHandler ()
		{
			if (cb_getGsmSimState == null)
				cb_getGsmSimState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGsmSimState);
			return cb_getGsmSimState;
		}

		static IntPtr n_GetGsmSimState (IntPtr jnienv, IntPtr native__this)
		{
			// Wraps the managed result in a new Java string for the caller.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GsmSimState);
		}
#pragma warning restore 0169

		static IntPtr id_getGsmSimState;
		/// <summary>
		/// Returns the Java getGsmSimState result as text; its values and format are decided on the
		/// Java side.
		/// </summary>
		public unsafe virtual string GsmSimState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getGsmSimState' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getGsmSimState", "()Ljava/lang/String;", "GetGetGsmSimStateHandler")]
			get {
				if (id_getGsmSimState == IntPtr.Zero)
					id_getGsmSimState = JNIEnv.GetMethodID (class_ref, "getGsmSimState", "()Ljava/lang/String;");
				// Virtual or non-virtual call depending on whether a managed subclass is in play.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGsmSimState), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGsmSimState", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getGsmSimState2, kept apart from the GsmSimState cache.
		/// </summary>
		static Delegate cb_getGsmSimState2;
#pragma warning disable 0169
		static Delegate GetGetGsmSimState2Handler ()
		{
			if (cb_getGsmSimState2 == null)
				cb_getGsmSimState2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGsmSimState2);
			return cb_getGsmSimState2;
		}

		static IntPtr n_GetGsmSimState2 (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GsmSimState2);
		}
#pragma warning restore 0169

		static IntPtr id_getGsmSimState2;
		/// <summary>
		/// Separate binding for getGsmSimState2 with its own method ID, delegate and callback;
		/// nothing in this wrapper links its value to GsmSimState.
		/// </summary>
		public unsafe virtual string GsmSimState2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getGsmSimState2' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getGsmSimState2", "()Ljava/lang/String;", "GetGetGsmSimState2Handler")]
			get {
				if (id_getGsmSimState2 == IntPtr.Zero)
					id_getGsmSimState2 = JNIEnv.GetMethodID (class_ref, "getGsmSimState2", "()Ljava/lang/String;");
				// Same two-way dispatch, keyed on GetType() against ThresholdType.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGsmSimState2), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGsmSimState2", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Static method ID for getInstance, looked up with GetStaticMethodID because the Java
		/// method is static.
		/// </summary>
		static IntPtr id_getInstance;
		/// <summary>
		/// Static, so there is no ThresholdType branch and no managed callback: a static Java
		/// method cannot be overridden by a managed subclass.
		/// </summary>
		public unsafe static global::Com.Alipay.Security.Mobile.Module.Deviceinfo.EnvironmentInfo Instance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getInstance' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getInstance", "()Lcom/alipay/security/mobile/module/deviceinfo/EnvironmentInfo;", "GetGetInstanceHandler")]
			get {
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/alipay/security/mobile/module/deviceinfo/EnvironmentInfo;");
				// CallStaticObjectMethod returns a local reference; GetObject with
				// TransferLocalRef wraps it as an EnvironmentInfo, using the protected constructor
				// when no managed peer exists yet, and takes charge of releasing that reference.
				return global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.EnvironmentInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for isRooted; its delegate type returns bool instead of an object
		/// reference.
		/// </summary>
		static Delegate cb_isRooted;
#pragma warning disable 0169
		static Delegate GetIsRootedHandler ()
		{
			// The Func returns bool because the Java signature ()Z returns a primitive boolean.
			if (cb_isRooted == null)
				cb_isRooted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRooted);
			return cb_isRooted;
		}

		/// <summary>
		/// Passes the managed IsRooted value straight back to Java; no string or reference is
		/// created.
		/// </summary>
		static bool n_IsRooted (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsRooted;
		}
#pragma warning restore 0169

		static IntPtr id_isRooted;
		/// <summary>
		/// Boolean result of the Java isRooted method; how the answer is reached lives in the Java
		/// class.
		/// </summary>
		public unsafe virtual bool IsRooted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='isRooted' and count(parameter)=0]"
			[global::Android.Runtime.Register ("isRooted", "()Z", "GetIsRootedHandler")]
			get {
				if (id_isRooted == IntPtr.Zero)
					id_isRooted = JNIEnv.GetMethodID (class_ref, "isRooted", "()Z");
				// CallBooleanMethod yields the value directly, so there is no local reference to
				// release, unlike the string getters.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isRooted);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRooted", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for getKernelQemu.
		/// </summary>
		static Delegate cb_getKernelQemu;
#pragma warning disable 0169
		static Delegate GetGetKernelQemuHandler ()
		{
			if (cb_getKernelQemu == null)
				cb_getKernelQemu = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKernelQemu);
			return cb_getKernelQemu;
		}

		static IntPtr n_GetKernelQemu (IntPtr jnienv, IntPtr native__this)
		{
			// Converts the managed KernelQemu string into a new Java string for Java callers.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KernelQemu);
		}
#pragma warning restore 0169

		static IntPtr id_getKernelQemu;
		public unsafe virtual string KernelQemu {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getKernelQemu' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getKernelQemu", "()Ljava/lang/String;", "GetGetKernelQemuHandler")]
			get {
				// Method ID resolved once and reused.
				if (id_getKernelQemu == IntPtr.Zero)
					id_getKernelQemu = JNIEnv.GetMethodID (class_ref, "getKernelQemu", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getKernelQemu), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKernelQemu", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getOSName.
		/// </summary>
		static Delegate cb_getOSName;
#pragma warning disable 0169
		static Delegate GetGetOSNameHandler ()
		{
			if (cb_getOSName == null)
				cb_getOSName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetOSName);
			return cb_getOSName;
		}

		static IntPtr n_GetOSName (IntPtr jnienv, IntPtr native__this)
		{
			// Java-side callback for an overridden OSName.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OSName);
		}
#pragma warning restore 0169

		static IntPtr id_getOSName;
		public unsafe virtual string OSName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getOSName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getOSName", "()Ljava/lang/String;", "GetGetOSNameHandler")]
			get {
				// Cached lookup of getOSName's method ID.
				if (id_getOSName == IntPtr.Zero)
					id_getOSName = JNIEnv.GetMethodID (class_ref, "getOSName", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getOSName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOSName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getProductBoard.
		/// </summary>
		static Delegate cb_getProductBoard;
#pragma warning disable 0169
		static Delegate GetGetProductBoardHandler ()
		{
			if (cb_getProductBoard == null)
				cb_getProductBoard = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductBoard);
			return cb_getProductBoard;
		}

		static IntPtr n_GetProductBoard (IntPtr jnienv, IntPtr native__this)
		{
			// Callback returning the managed ProductBoard value as a Java string.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductBoard);
		}
#pragma warning restore 0169

		static IntPtr id_getProductBoard;
		public unsafe virtual string ProductBoard {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getProductBoard' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getProductBoard", "()Ljava/lang/String;", "GetGetProductBoardHandler")]
			get {
				// Method ID for getProductBoard, cached after the first use.
				if (id_getProductBoard == IntPtr.Zero)
					id_getProductBoard = JNIEnv.GetMethodID (class_ref, "getProductBoard", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductBoard), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductBoard", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getProductBrand.
		/// </summary>
		static Delegate cb_getProductBrand;
#pragma warning disable 0169
		static Delegate GetGetProductBrandHandler ()
		{
			if (cb_getProductBrand == null)
				cb_getProductBrand = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductBrand);
			return cb_getProductBrand;
		}

		static IntPtr n_GetProductBrand (IntPtr jnienv, IntPtr native__this)
		{
			// Callback returning the managed ProductBrand value to Java.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductBrand);
		}
#pragma warning restore 0169

		static IntPtr id_getProductBrand;
		public unsafe virtual string ProductBrand {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getProductBrand' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getProductBrand", "()Ljava/lang/String;", "GetGetProductBrandHandler")]
			get {
				// Same lazy method-ID lookup as the other getters.
				if (id_getProductBrand == IntPtr.Zero)
					id_getProductBrand = JNIEnv.GetMethodID (class_ref, "getProductBrand", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductBrand), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductBrand", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getProductDevice.
		/// </summary>
		static Delegate cb_getProductDevice;
#pragma warning disable 0169
		static Delegate GetGetProductDeviceHandler ()
		{
			if (cb_getProductDevice == null)
				cb_getProductDevice = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductDevice);
			return cb_getProductDevice;
		}

		static IntPtr n_GetProductDevice (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for an overridden ProductDevice.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductDevice);
		}
#pragma warning restore 0169

		static IntPtr id_getProductDevice;
		public unsafe virtual string ProductDevice {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getProductDevice' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getProductDevice", "()Ljava/lang/String;", "GetGetProductDeviceHandler")]
			get {
				// Cached lookup of getProductDevice.
				if (id_getProductDevice == IntPtr.Zero)
					id_getProductDevice = JNIEnv.GetMethodID (class_ref, "getProductDevice", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductDevice), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductDevice", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getProductManufacturer.
		/// </summary>
		static Delegate cb_getProductManufacturer;
#pragma warning disable 0169
		static Delegate GetGetProductManufacturerHandler ()
		{
			if (cb_getProductManufacturer == null)
				cb_getProductManufacturer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductManufacturer);
			return cb_getProductManufacturer;
		}

		static IntPtr n_GetProductManufacturer (IntPtr jnienv, IntPtr native__this)
		{
			// Callback returning the managed ProductManufacturer value.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductManufacturer);
		}
#pragma warning restore 0169

		static IntPtr id_getProductManufacturer;
		public unsafe virtual string ProductManufacturer {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getProductManufacturer' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getProductManufacturer", "()Ljava/lang/String;", "GetGetProductManufacturerHandler")]
			get {
				// Cached method ID for getProductManufacturer.
				if (id_getProductManufacturer == IntPtr.Zero)
					id_getProductManufacturer = JNIEnv.GetMethodID (class_ref, "getProductManufacturer", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductManufacturer), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductManufacturer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getProductModel.
		/// </summary>
		static Delegate cb_getProductModel;
#pragma warning disable 0169
		static Delegate GetGetProductModelHandler ()
		{
			if (cb_getProductModel == null)
				cb_getProductModel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductModel);
			return cb_getProductModel;
		}

		static IntPtr n_GetProductModel (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for an overridden ProductModel.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductModel);
		}
#pragma warning restore 0169

		static IntPtr id_getProductModel;
		public unsafe virtual string ProductModel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getProductModel' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getProductModel", "()Ljava/lang/String;", "GetGetProductModelHandler")]
			get {
				// Cached method ID for getProductModel.
				if (id_getProductModel == IntPtr.Zero)
					id_getProductModel = JNIEnv.GetMethodID (class_ref, "getProductModel", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductModel), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductModel", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getProductName.
		/// </summary>
		static Delegate cb_getProductName;
#pragma warning disable 0169
		static Delegate GetGetProductNameHandler ()
		{
			if (cb_getProductName == null)
				cb_getProductName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProductName);
			return cb_getProductName;
		}

		static IntPtr n_GetProductName (IntPtr jnienv, IntPtr native__this)
		{
			// Callback returning the managed ProductName value.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ProductName);
		}
#pragma warning restore 0169

		static IntPtr id_getProductName;
		public unsafe virtual string ProductName {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getProductName' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getProductName", "()Ljava/lang/String;", "GetGetProductNameHandler")]
			get {
				// Cached method ID for getProductName.
				if (id_getProductName == IntPtr.Zero)
					id_getProductName = JNIEnv.GetMethodID (class_ref, "getProductName", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProductName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProductName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getUsbState.
		/// </summary>
		static Delegate cb_getUsbState;
#pragma warning disable 0169
		static Delegate GetGetUsbStateHandler ()
		{
			if (cb_getUsbState == null)
				cb_getUsbState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUsbState);
			return cb_getUsbState;
		}

		static IntPtr n_GetUsbState (IntPtr jnienv, IntPtr native__this)
		{
			// Callback for an overridden UsbState.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UsbState);
		}
#pragma warning restore 0169

		static IntPtr id_getUsbState;
		public unsafe virtual string UsbState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getUsbState' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getUsbState", "()Ljava/lang/String;", "GetGetUsbStateHandler")]
			get {
				// Cached method ID for getUsbState.
				if (id_getUsbState == IntPtr.Zero)
					id_getUsbState = JNIEnv.GetMethodID (class_ref, "getUsbState", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getUsbState), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUsbState", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getWifiInterface.
		/// </summary>
		static Delegate cb_getWifiInterface;
#pragma warning disable 0169
		static Delegate GetGetWifiInterfaceHandler ()
		{
			if (cb_getWifiInterface == null)
				cb_getWifiInterface = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWifiInterface);
			return cb_getWifiInterface;
		}

		static IntPtr n_GetWifiInterface (IntPtr jnienv, IntPtr native__this)
		{
			// Callback returning the managed WifiInterface value.
			return JNIEnv.NewString (Java.Lang.Object.GetObject <EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).WifiInterface);
		}
#pragma warning restore 0169

		static IntPtr id_getWifiInterface;
		public unsafe virtual string WifiInterface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getWifiInterface' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getWifiInterface", "()Ljava/lang/String;", "GetGetWifiInterfaceHandler")]
			get {
				// Cached method ID for getWifiInterface.
				if (id_getWifiInterface == IntPtr.Zero)
					id_getWifiInterface = JNIEnv.GetMethodID (class_ref, "getWifiInterface", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWifiInterface), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiInterface", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Member names carry the JNI parameter type, so an overload with a different argument
		/// would get its own delegate, callback and ID fields.
		/// </summary>
		static Delegate cb_getNetworkConnectionType_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetNetworkConnectionType_Landroid_content_Context_Handler ()
		{
			// The Func has a third IntPtr for the Context argument, matching (env, this, context)
			// -> object reference.
			if (cb_getNetworkConnectionType_Landroid_content_Context_ == null)
				cb_getNetworkConnectionType_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNetworkConnectionType_Landroid_content_Context_);
			return cb_getNetworkConnectionType_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed entry for a one-argument method: the receiver and the Context are both
		/// wrapped with DoNotTransfer because both references still belong to the Java caller.
		/// </summary>
		static IntPtr n_GetNetworkConnectionType_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.EnvironmentInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the possibly overridden managed method and returns its result to Java as a new
			// Java string.
			return JNIEnv.NewString (__this.GetNetworkConnectionType (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (Context) -&gt; String signature, resolved once against class_ref.
		/// </summary>
		static IntPtr id_getNetworkConnectionType_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='getNetworkConnectionType' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getNetworkConnectionType", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetNetworkConnectionType_Landroid_content_Context_Handler")]
		public virtual unsafe string GetNetworkConnectionType (global::Android.Content.Context p0)
		{
			if (id_getNetworkConnectionType_Landroid_content_Context_ == IntPtr.Zero)
				id_getNetworkConnectionType_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getNetworkConnectionType", "(Landroid/content/Context;)Ljava/lang/String;");
			// One stack-allocated JValue slot for the single argument; it lives only for this
			// call, which is why the method is unsafe.
			JValue* __args = stackalloc JValue [1];
			// Puts p0's JNI handle in the argument slot so the Java method receives that Context.
			__args [0] = new JValue (p0);
			string __ret;
			// The same argument array is passed whichever branch runs; only the dispatch mode and
			// the source of the method ID differ.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getNetworkConnectionType_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNetworkConnectionType", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			// The result has already been converted and its local reference released by GetString.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for isEmulator(Context); its delegate returns bool.
		/// </summary>
		static Delegate cb_isEmulator_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsEmulator_Landroid_content_Context_Handler ()
		{
			if (cb_isEmulator_Landroid_content_Context_ == null)
				cb_isEmulator_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsEmulator_Landroid_content_Context_);
			return cb_isEmulator_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps both incoming references without taking them over, then returns the managed
		/// IsEmulator result directly as a boolean.
		/// </summary>
		static bool n_IsEmulator_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.EnvironmentInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.EnvironmentInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.IsEmulator (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for the (Context) -&gt; boolean signature.
		/// </summary>
		static IntPtr id_isEmulator_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='EnvironmentInfo']/method[@name='isEmulator' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isEmulator", "(Landroid/content/Context;)Z", "GetIsEmulator_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsEmulator (global::Android.Content.Context p0)
		{
			// Looked up once against class_ref and reused.
			if (id_isEmulator_Landroid_content_Context_ == IntPtr.Zero)
				id_isEmulator_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "isEmulator", "(Landroid/content/Context;)Z");
			// Single stack slot carrying the Context argument for the JNI call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			bool __ret;
			// For example, a subclass overriding IsEmulator that calls base.IsEmulator(ctx) takes
			// the non-virtual branch, so the Java isEmulator runs instead of re-entering the
			// override through n_IsEmulator_Landroid_content_Context_.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod (Handle, id_isEmulator_Landroid_content_Context_, __args);
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isEmulator", "(Landroid/content/Context;)Z"), __args);
			// A primitive boolean comes back, so there is no reference to release.
			return __ret;
		}

	}
}
