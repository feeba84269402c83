/*
 * Wraps a Java annotation object that marks a service operation, so managed code can read its
 * operation name through IOperationType. The constructor checks the handle's Java type and keeps a
 * global reference to the object's runtime class, and Dispose frees that reference. Each managed
 * method looks up its Java method ID on first use, caches it per instance, and calls through JNI.
 * Each matching static n_ method does the reverse for calls that come from Java: it wraps the
 * incoming handle and calls the managed method.
 */
using System;
using Java.Interop;


namespace Com.Alipay.Mobile.Framework.Service.Annotation {

	[global::Android.Runtime.Register ("com/alipay/mobile/framework/service/annotation/OperationType", DoNotGenerateAcw=true)]
	partial interface IOperationType : global::Java.Lang.Annotation.IAnnotation {
		/// <summary>
		/// The Register attribute binds this method to Java's value() with signature
		/// ()Ljava/lang/String;, and names GetValueHandler as the source of the callback used when
		/// Java calls into managed code.
		/// </summary>
		[global::Android.Runtime.Register ("value", "()Ljava/lang/String;", "GetValueHandler")]
		string Value ();

	}

	[global::Android.Runtime.Register ("com/alipay/mobile/framework/service/annotation/OperationType", DoNotGenerateAcw=true)]
	partial class IOperationTypeInvoker : global::Java.Lang.Object, global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, used for every GetMethodID
		/// lookup below; each instance owns its own reference and releases it in Dispose.
		/// </summary>
		global::System.IntPtr class_ref;

		protected override global::System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOperationTypeInvoker); }
		}

		/// <summary>
		/// Turns a raw JNI handle into the managed interface; transfer says whether the caller's
		/// reference is handed over or left alone.
		/// </summary>
		public static global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType GetObject (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType> (handle, transfer);
		}

		/// <summary>
		/// Runs as an argument to the base constructor, so a handle whose Java type does not match
		/// throws InvalidCastException before any wrapper state is set up; it depends on
		/// java_class_ref being resolved already.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.alipay.mobile.framework.service.annotation.OperationType"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete means a second Dispose skips DeleteGlobalRef instead of
			// deleting the same reference twice.
			if (class_ref != global::System.IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = global::System.IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOperationTypeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid in the current JNI
			// frame, so it is promoted to a global reference for the instance's lifetime and the
			// local one is freed at once.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate built lazily on the first request and then shared by all instances, because it
		/// is static.
		/// </summary>
		static global::System.Delegate cb_value;
#pragma warning disable 0169
		static global::System.Delegate GetValueHandler ()
		{
			if (cb_value == null)
				cb_value = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_Value);
			return cb_value;
		}

		static IntPtr n_Value (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer wraps the Java caller's reference without taking ownership of it.
			global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string, and its handle is returned to
			// Java.
			return global::Android.Runtime.JNIEnv.NewString (__this.Value ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID looked up against class_ref on the first call and reused afterwards;
		/// IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_value;
		public string Value ()
		{
			if (id_value == IntPtr.Zero)
				id_value = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "value", "()Ljava/lang/String;");
			// TransferLocalRef passes ownership of the returned local reference to GetString, so
			// nothing is left to free here.
			return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_value), Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static global::System.Delegate cb_annotationType;
#pragma warning disable 0169
		static global::System.Delegate GetAnnotationTypeHandler ()
		{
			if (cb_annotationType == null)
				cb_annotationType = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_AnnotationType);
			return cb_annotationType;
		}

		static IntPtr n_AnnotationType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the Class object that the managed
			// call returned.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.AnnotationType ());
		}
#pragma warning restore 0169

		IntPtr id_annotationType;
		public global::Java.Lang.Class AnnotationType ()
		{
			if (id_annotationType == IntPtr.Zero)
				id_annotationType = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "annotationType", "()Ljava/lang/Class;");
			// Wraps the returned Class handle and takes over its local reference through
			// TransferLocalRef.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_annotationType), Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		static global::System.Delegate cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
		static global::System.Delegate GetEquals_Ljava_lang_Object_Handler ()
		{
			if (cb_equals_Ljava_lang_Object_ == null)
				cb_equals_Ljava_lang_Object_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, bool>) n_Equals_Ljava_lang_Object_);
			return cb_equals_Ljava_lang_Object_;
		}

		static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_obj)
		{
			global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The argument is wrapped as a plain Java.Lang.Object, also without taking ownership,
			// before it is compared.
			global::Java.Lang.Object obj = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_obj, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Equals (obj);
		}
#pragma warning restore 0169

		IntPtr id_equals_Ljava_lang_Object_;
		public unsafe bool Equals (global::Java.Lang.Object obj)
		{
			if (id_equals_Ljava_lang_Object_ == IntPtr.Zero)
				id_equals_Ljava_lang_Object_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "equals", "(Ljava/lang/Object;)Z");
			// A one-slot JValue array on the stack carries obj as the single argument that Java's
			// equals(Object) expects.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (obj);
			return global::Android.Runtime.JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_equals_Ljava_lang_Object_, __args);
		}

		static global::System.Delegate cb_hashCode;
#pragma warning disable 0169
		static global::System.Delegate GetGetHashCodeHandler ()
		{
			if (cb_hashCode == null)
				cb_hashCode = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, int>) n_GetHashCode);
			return cb_hashCode;
		}

		static int n_GetHashCode (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// Returns whatever the managed GetHashCode gives as a Java int, with no conversion.
			return __this.GetHashCode ();
		}
#pragma warning restore 0169

		IntPtr id_hashCode;
		public int GetHashCode ()
		{
			if (id_hashCode == IntPtr.Zero)
				id_hashCode = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "hashCode", "()I");
			// Asks Java's hashCode() on the wrapped object, so the result follows the Java
			// annotation's own equality rules.
			return global::Android.Runtime.JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_hashCode);
		}

		static global::System.Delegate cb_toString;
#pragma warning disable 0169
		static global::System.Delegate GetToStringHandler ()
		{
			if (cb_toString == null)
				cb_toString = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Func<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_ToString);
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Mobile.Framework.Service.Annotation.IOperationType> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			// The managed ToString result is copied into a new Java string for the Java caller.
			return global::Android.Runtime.JNIEnv.NewString (__this.ToString ());
		}
#pragma warning restore 0169

		IntPtr id_toString;
		public string ToString ()
		{
			if (id_toString == IntPtr.Zero)
				id_toString = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			// The Java toString() result comes back as a local reference, and GetString converts
			// it and releases it.
			return global::Android.Runtime.JNIEnv.GetString (global::Android.Runtime.JNIEnv.CallObjectMethod  (((global::Java.Lang.Object) this).Handle, id_toString), Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Resolved once, when the type is initialized; Validate checks every incoming handle
		/// against this class.
		/// </summary>
		private static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/alipay/mobile/framework/service/annotation/OperationType");

	}
}
