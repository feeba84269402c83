/*
 * Gives managed code access to a Java device-information object through JNI. Each property or
 * method here forwards to the Java method of the same name and converts the result into a managed
 * string, bool or dictionary. The shared instance comes from the static Instance property, because
 * the only constructor wraps a Java object that already exists. Every instance member first caches
 * its Java method ID in a static id_ field. It then makes a normal virtual call when the object is
 * exactly DeviceInfo, or a nonvirtual call on the Java class when it is a managed subclass. The
 * cb_ delegates and n_ callbacks form the reverse path, used when Java calls a managed override.
 * The nested CameraSizeComparator wraps a Java comparator of camera sizes in the same way.
 */
using System;
using Android.Runtime;

namespace Com.Alipay.Security.Mobile.Module.Deviceinfo {
	/// <summary>
	/// <para>设备信息收集</para>
	/// </summary>
	/// <java-name>
	/// com/alipay/security/mobile/module/deviceinfo/DeviceInfo
	/// </java-name>
	[global::Android.Runtime.Register ("com/alipay/security/mobile/module/deviceinfo/DeviceInfo", DoNotGenerateAcw=true)]
	public class DeviceInfo : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI reference to the Java DeviceInfo class. It is zero until class_ref first
		/// resolves it. The new modifier hides the base field of the same name, so this type keeps
		/// its own class handle instead of the one for java.lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// The class handle behind every method ID lookup and the static getInstance call. The
		/// slash-separated name must match the Java class exactly, or each member fails the first
		/// time it is used.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass store the handle it finds, so the class
				// search runs only while the field is still zero.
				return JNIEnv.FindClass ("com/alipay/security/mobile/module/deviceinfo/DeviceInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the base class which Java class bounds dispatch. The nonvirtual branches below
		/// look up method IDs on this class so that the Java body runs directly.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares the runtime type with this value. If they are equal, the object is
		/// a plain wrapper and a normal virtual call is enough. If they differ, it is a managed
		/// subclass, and the nonvirtual call keeps a subclass that calls base from dispatching back
		/// into its own override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (DeviceInfo); }
		}

		/// <summary>
		/// Used by the binding runtime to wrap a Java object it already holds. The transfer
		/// argument says whether the wrapper takes over the JNI reference. With no other
		/// constructor, managed callers get an instance from Instance rather than creating one.
		/// </summary>
		protected DeviceInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Native-callable delegate used when a managed subclass overrides BandVer. It stays null
		/// until the handler method first builds it.
		/// </summary>
		static Delegate cb_getBandVer;
		/// <summary>
		/// Cached Java method ID for getBandVer. Zero means it has not been looked up yet.
		/// </summary>
		static IntPtr id_getBandVer;

		/// <summary>
		/// The Register attribute on BandVer names this method, so the runtime calls it to get the
		/// connector. It wraps n_GetBandVer on the first call and returns the same delegate
		/// afterwards.
		/// </summary>
		static Delegate GetGetBandVerHandler ()
		{
			if (cb_getBandVer == null)
				cb_getBandVer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBandVer);
			return cb_getBandVer;
		}

		/// <summary>
		/// Entry point from Java. It maps the native this handle to its managed wrapper without
		/// taking over the reference, reads BandVer (which may be a subclass override), and returns
		/// the result as a new Java string handle.
		/// </summary>
		static IntPtr n_GetBandVer (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BandVer);
		}

		/// <summary>
		/// <para>获取修端版本</para>
		/// </summary>
		/// <java-name>
		/// getBandVer
		/// </java-name>
		public virtual unsafe string BandVer {
			// Binds this getter to Java getBandVer. The descriptor ()Ljava/lang/String; means no
			// arguments and a String result.
			[global::Android.Runtime.Register ("getBandVer", "()Ljava/lang/String;", "GetGetBandVerHandler")]
			get {
				// The method ID is resolved once against the DeviceInfo class and reused on every
				// later call.
				if (id_getBandVer == IntPtr.Zero)
					id_getBandVer = JNIEnv.GetMethodID (class_ref, "getBandVer", "()Ljava/lang/String;");
				// An exact DeviceInfo uses the cached ID. A subclass looks up the ID on
				// ThresholdClass on each call and calls it nonvirtually. In both branches
				// GetString converts the returned local reference into a managed string and
				// releases that reference.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBandVer), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBandVer", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getBluMac. Like the BandVer pair, it is null until Java first needs
		/// the override path.
		/// </summary>
		static Delegate cb_getBluMac;
		/// <summary>
		/// Method ID cache for getBluMac. It is filled on the first read of BluMac and then reused.
		/// </summary>
		static IntPtr id_getBluMac;

		/// <summary>
		/// Builds the BluMac connector once from n_GetBluMac and hands back the cached delegate on
		/// later calls.
		/// </summary>
		static Delegate GetGetBluMacHandler ()
		{
			if (cb_getBluMac == null)
				cb_getBluMac = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBluMac);
			return cb_getBluMac;
		}

		/// <summary>
		/// Called from Java when the object has a managed override. It reads the managed BluMac and
		/// copies it into a fresh Java string for the caller.
		/// </summary>
		static IntPtr n_GetBluMac (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BluMac);
		}

		/// <summary>
		/// <para>获取蓝牙Mac地址</para>
		/// </summary>
		/// <java-name>
		/// getBluMac
		/// </java-name>
		public virtual unsafe string BluMac {
			// The descriptor takes no arguments and returns java.lang.String. The handler named
			// here must keep matching GetGetBluMacHandler exactly.
			[global::Android.Runtime.Register ("getBluMac", "()Ljava/lang/String;", "GetGetBluMacHandler")]
			get {
				// A lazy lookup, so a wrong name or descriptor only fails when the property is
				// first read.
				if (id_getBluMac == IntPtr.Zero)
					id_getBluMac = JNIEnv.GetMethodID (class_ref, "getBluMac", "()Ljava/lang/String;");
				// Same dispatch rule as BandVer: a virtual call for a plain wrapper, a nonvirtual
				// call on the Java class for a managed subclass.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getBluMac), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluMac", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getBluStatus. Its delegate type returns bool rather than IntPtr
		/// because the Java method returns a primitive boolean.
		/// </summary>
		static Delegate cb_getBluStatus;
		/// <summary>
		/// Method ID cache for getBluStatus, filled on first read.
		/// </summary>
		static IntPtr id_getBluStatus;

		/// <summary>
		/// Creates the bool-returning connector once and reuses it afterwards.
		/// </summary>
		static Delegate GetGetBluStatusHandler ()
		{
			if (cb_getBluStatus == null)
				cb_getBluStatus = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetBluStatus);
			return cb_getBluStatus;
		}

		/// <summary>
		/// Returns the managed bool directly, because a Java boolean needs no string or object
		/// conversion on the way back.
		/// </summary>
		static bool n_GetBluStatus (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).BluStatus;
		}

		/// <summary>
		/// <para>获取蓝牙启用状态</para>
		/// </summary>
		/// <java-name>
		/// getBluStatus
		/// </java-name>
		public virtual unsafe bool BluStatus {
			// ()Z is the JNI descriptor for a method that takes nothing and returns boolean.
			[global::Android.Runtime.Register ("getBluStatus", "()Z", "GetGetBluStatusHandler")]
			get {
				// Resolved once, as with the string getters.
				if (id_getBluStatus == IntPtr.Zero)
					id_getBluStatus = JNIEnv.GetMethodID (class_ref, "getBluStatus", "()Z");
				// CallBooleanMethod yields the value directly, so no local reference is created
				// and there is nothing to release, unlike the string members.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_getBluStatus);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBluStatus", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for getCPUHardware, built only on the override path.
		/// </summary>
		static Delegate cb_getCPUHardware;
		/// <summary>
		/// Method ID cache for getCPUHardware.
		/// </summary>
		static IntPtr id_getCPUHardware;

		/// <summary>
		/// Wraps n_GetCPUHardware once and returns the stored delegate afterwards.
		/// </summary>
		static Delegate GetGetCPUHardwareHandler ()
		{
			if (cb_getCPUHardware == null)
				cb_getCPUHardware = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCPUHardware);
			return cb_getCPUHardware;
		}

		/// <summary>
		/// Reads the managed CPUHardware value, possibly an override, and returns it to Java as a
		/// new string handle.
		/// </summary>
		static IntPtr n_GetCPUHardware (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CPUHardware);
		}

		/// <summary>
		/// <para>获取 CPU 类型, like arm 、 mips , etc.</para>
		/// </summary>
		/// <java-name>
		/// getCPUHardware
		/// </java-name>
		public virtual unsafe string CPUHardware {
			// Maps to Java getCPUHardware with a no-argument String descriptor.
			[global::Android.Runtime.Register ("getCPUHardware", "()Ljava/lang/String;", "GetGetCPUHardwareHandler")]
			get {
				// Lookup happens on first access only.
				if (id_getCPUHardware == IntPtr.Zero)
					id_getCPUHardware = JNIEnv.GetMethodID (class_ref, "getCPUHardware", "()Ljava/lang/String;");
				// The subclass branch repeats GetMethodID on every call instead of caching it, so
				// only exact DeviceInfo instances benefit from id_getCPUHardware.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCPUHardware), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCPUHardware", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCPUSerial.
		/// </summary>
		static Delegate cb_getCPUSerial;
		/// <summary>
		/// Method ID cache for getCPUSerial.
		/// </summary>
		static IntPtr id_getCPUSerial;

		/// <summary>
		/// Builds the CPUSerial connector on first request.
		/// </summary>
		static Delegate GetGetCPUSerialHandler ()
		{
			if (cb_getCPUSerial == null)
				cb_getCPUSerial = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCPUSerial);
			return cb_getCPUSerial;
		}

		/// <summary>
		/// Converts the managed CPUSerial value into a Java string for a caller coming from Java.
		/// </summary>
		static IntPtr n_GetCPUSerial (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CPUSerial);
		}

		/// <summary>
		/// <para>获取CPU序列号</para>
		/// </summary>
		/// <java-name>
		/// getCPUSerial
		/// </java-name>
		public virtual unsafe string CPUSerial {
			// Binds the getter to Java getCPUSerial, which takes no arguments and returns String.
			[global::Android.Runtime.Register ("getCPUSerial", "()Ljava/lang/String;", "GetGetCPUSerialHandler")]
			get {
				// Lazy, one-time resolution of the method ID.
				if (id_getCPUSerial == IntPtr.Zero)
					id_getCPUSerial = JNIEnv.GetMethodID (class_ref, "getCPUSerial", "()Ljava/lang/String;");
				// Chooses a virtual or nonvirtual call by exact type, then turns the Java string
				// into a managed one and frees the local reference.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCPUSerial), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCPUSerial", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCpuCount. The value is carried as a string even though it is a
		/// count.
		/// </summary>
		static Delegate cb_getCpuCount;
		/// <summary>
		/// Method ID cache for getCpuCount.
		/// </summary>
		static IntPtr id_getCpuCount;

		/// <summary>
		/// Creates the CpuCount connector once.
		/// </summary>
		static Delegate GetGetCpuCountHandler ()
		{
			if (cb_getCpuCount == null)
				cb_getCpuCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCpuCount);
			return cb_getCpuCount;
		}

		/// <summary>
		/// Returns the managed CpuCount text as a Java string. No numeric conversion happens on
		/// this path.
		/// </summary>
		static IntPtr n_GetCpuCount (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CpuCount);
		}

		/// <summary>
		/// <para>获取CPU 核数</para>
		/// </summary>
		/// <java-name>
		/// getCpuCount
		/// </java-name>
		public virtual unsafe string CpuCount {
			// The descriptor returns String, not int, so callers must parse CpuCount themselves if
			// they need a number.
			[global::Android.Runtime.Register ("getCpuCount", "()Ljava/lang/String;", "GetGetCpuCountHandler")]
			get {
				// One-time method ID lookup.
				if (id_getCpuCount == IntPtr.Zero)
					id_getCpuCount = JNIEnv.GetMethodID (class_ref, "getCpuCount", "()Ljava/lang/String;");
				// Same dispatch rule as the other getters, and the result stays a string.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCpuCount), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCpuCount", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCpuFrequent.
		/// </summary>
		static Delegate cb_getCpuFrequent;
		/// <summary>
		/// Method ID cache for getCpuFrequent.
		/// </summary>
		static IntPtr id_getCpuFrequent;

		/// <summary>
		/// Builds the CpuFrequent connector once.
		/// </summary>
		static Delegate GetGetCpuFrequentHandler ()
		{
			if (cb_getCpuFrequent == null)
				cb_getCpuFrequent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCpuFrequent);
			return cb_getCpuFrequent;
		}

		/// <summary>
		/// Hands the managed CpuFrequent value back to Java as a new string.
		/// </summary>
		static IntPtr n_GetCpuFrequent (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CpuFrequent);
		}

		/// <summary>
		/// <para>获取CPU主频</para>
		/// </summary>
		/// <java-name>
		/// getCpuFrequent
		/// </java-name>
		public virtual unsafe string CpuFrequent {
			// Binds to Java getCpuFrequent. It takes no arguments and returns the frequency as
			// text.
			[global::Android.Runtime.Register ("getCpuFrequent", "()Ljava/lang/String;", "GetGetCpuFrequentHandler")]
			get {
				// Resolved on first read.
				if (id_getCpuFrequent == IntPtr.Zero)
					id_getCpuFrequent = JNIEnv.GetMethodID (class_ref, "getCpuFrequent", "()Ljava/lang/String;");
				// A virtual call for a plain wrapper, a nonvirtual call for a subclass, and a
				// string conversion in both branches.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCpuFrequent), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCpuFrequent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getCpuName.
		/// </summary>
		static Delegate cb_getCpuName;
		/// <summary>
		/// Method ID cache for getCpuName.
		/// </summary>
		static IntPtr id_getCpuName;

		/// <summary>
		/// Creates the CpuName connector the first time the runtime asks.
		/// </summary>
		static Delegate GetGetCpuNameHandler ()
		{
			if (cb_getCpuName == null)
				cb_getCpuName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCpuName);
			return cb_getCpuName;
		}

		/// <summary>
		/// Returns the managed CpuName to Java as a new string handle.
		/// </summary>
		static IntPtr n_GetCpuName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CpuName);
		}

		/// <summary>
		/// <para>获取CPU 名称</para>
		/// </summary>
		/// <java-name>
		/// getCpuName
		/// </java-name>
		public virtual unsafe string CpuName {
			// Binds to Java getCpuName with a no-argument String descriptor.
			[global::Android.Runtime.Register ("getCpuName", "()Ljava/lang/String;", "GetGetCpuNameHandler")]
			get {
				// The ID is looked up once and kept.
				if (id_getCpuName == IntPtr.Zero)
					id_getCpuName = JNIEnv.GetMethodID (class_ref, "getCpuName", "()Ljava/lang/String;");
				// Exact-type check decides between the cached virtual call and the nonvirtual
				// lookup on ThresholdClass.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCpuName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCpuName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached static method ID for getInstance. No delegate is paired with it, because a
		/// static, non-virtual property is never overridden.
		/// </summary>
		static IntPtr id_getInstance;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alipay.security.mobile.module.deviceinfo']/class[@name='DeviceInfo']/method[@name='getInstance' and count(parameter)=0]"
		public static unsafe global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo Instance {
			// The descriptor returns a DeviceInfo object, which is wrapped rather than converted
			// into a string.
			[global::Android.Runtime.Register ("getInstance", "()Lcom/alipay/security/mobile/module/deviceinfo/DeviceInfo;", "GetGetInstanceHandler")]
			get {
				// GetStaticMethodID is required because getInstance is a Java static method. An
				// instance method ID would not resolve.
				if (id_getInstance == IntPtr.Zero)
					id_getInstance = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "()Lcom/alipay/security/mobile/module/deviceinfo/DeviceInfo;");
				// Calls the static method on the class itself, so no ThresholdType check applies.
				// The returned local reference is handed to the managed wrapper, which takes it
				// over.
				return global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getKernelVersion.
		/// </summary>
		static Delegate cb_getKernelVersion;
		/// <summary>
		/// Method ID cache for getKernelVersion.
		/// </summary>
		static IntPtr id_getKernelVersion;

		/// <summary>
		/// Wraps n_GetKernelVersion once and returns the cached delegate afterwards.
		/// </summary>
		static Delegate GetGetKernelVersionHandler ()
		{
			if (cb_getKernelVersion == null)
				cb_getKernelVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetKernelVersion);
			return cb_getKernelVersion;
		}

		/// <summary>
		/// Reads the managed KernelVersion and passes it to Java as a new string.
		/// </summary>
		static IntPtr n_GetKernelVersion (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).KernelVersion);
		}

		/// <summary>
		/// <para>获取内核版本</para>
		/// </summary>
		/// <java-name>
		/// getKernelVersion
		/// </java-name>
		public virtual unsafe string KernelVersion {
			// Binds to Java getKernelVersion, with no arguments and a String result.
			[global::Android.Runtime.Register ("getKernelVersion", "()Ljava/lang/String;", "GetGetKernelVersionHandler")]
			get {
				// First read resolves the ID; later reads reuse it.
				if (id_getKernelVersion == IntPtr.Zero)
					id_getKernelVersion = JNIEnv.GetMethodID (class_ref, "getKernelVersion", "()Ljava/lang/String;");
				// Dispatches by exact type and converts the returned Java string.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getKernelVersion), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKernelVersion", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getMemorySize.
		/// </summary>
		static Delegate cb_getMemorySize;
		/// <summary>
		/// Method ID cache for getMemorySize.
		/// </summary>
		static IntPtr id_getMemorySize;

		/// <summary>
		/// Creates the MemorySize connector once.
		/// </summary>
		static Delegate GetGetMemorySizeHandler ()
		{
			if (cb_getMemorySize == null)
				cb_getMemorySize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMemorySize);
			return cb_getMemorySize;
		}

		/// <summary>
		/// Returns the managed MemorySize text to Java as a string. Any size units are whatever the
		/// string already contains.
		/// </summary>
		static IntPtr n_GetMemorySize (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MemorySize);
		}

		/// <summary>
		/// <para>获取内存总大小</para>
		/// </summary>
		/// <java-name>
		/// getMemorySize
		/// </java-name>
		public virtual unsafe string MemorySize {
			// The descriptor returns String, so the total memory size arrives as text, not as a
			// number.
			[global::Android.Runtime.Register ("getMemorySize", "()Ljava/lang/String;", "GetGetMemorySizeHandler")]
			get {
				// One-time lookup.
				if (id_getMemorySize == IntPtr.Zero)
					id_getMemorySize = JNIEnv.GetMethodID (class_ref, "getMemorySize", "()Ljava/lang/String;");
				// Virtual or nonvirtual call by exact type, followed by a string conversion.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMemorySize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMemorySize", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSDCardSize.
		/// </summary>
		static Delegate cb_getSDCardSize;
		/// <summary>
		/// Method ID cache for getSDCardSize.
		/// </summary>
		static IntPtr id_getSDCardSize;

		/// <summary>
		/// Builds the SDCardSize connector once.
		/// </summary>
		static Delegate GetGetSDCardSizeHandler ()
		{
			if (cb_getSDCardSize == null)
				cb_getSDCardSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSDCardSize);
			return cb_getSDCardSize;
		}

		/// <summary>
		/// Returns the managed SDCardSize to Java as a new string.
		/// </summary>
		static IntPtr n_GetSDCardSize (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SDCardSize);
		}

		/// <summary>
		/// <para>获取SD卡存储总大小</para>
		/// </summary>
		/// <java-name>
		/// getSDCardSize
		/// </java-name>
		public virtual unsafe string SDCardSize {
			// Binds to Java getSDCardSize with a no-argument String descriptor.
			[global::Android.Runtime.Register ("getSDCardSize", "()Ljava/lang/String;", "GetGetSDCardSizeHandler")]
			get {
				// Resolved lazily.
				if (id_getSDCardSize == IntPtr.Zero)
					id_getSDCardSize = JNIEnv.GetMethodID (class_ref, "getSDCardSize", "()Ljava/lang/String;");
				// Same dispatch and conversion as the other string getters.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSDCardSize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSDCardSize", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getSerialNumber.
		/// </summary>
		static Delegate cb_getSerialNumber;
		/// <summary>
		/// Method ID cache for getSerialNumber.
		/// </summary>
		static IntPtr id_getSerialNumber;

		/// <summary>
		/// Creates the SerialNumber connector once.
		/// </summary>
		static Delegate GetGetSerialNumberHandler ()
		{
			if (cb_getSerialNumber == null)
				cb_getSerialNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSerialNumber);
			return cb_getSerialNumber;
		}

		/// <summary>
		/// Returns the managed SerialNumber to Java as a string.
		/// </summary>
		static IntPtr n_GetSerialNumber (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SerialNumber);
		}

		/// <summary>
		/// <para>获取手机SN号（序列号）</para>
		/// </summary>
		/// <java-name>
		/// getSerialNumber
		/// </java-name>
		public virtual unsafe string SerialNumber {
			// Binds to Java getSerialNumber, with no arguments and a String result.
			[global::Android.Runtime.Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				// First use resolves the ID.
				if (id_getSerialNumber == IntPtr.Zero)
					id_getSerialNumber = JNIEnv.GetMethodID (class_ref, "getSerialNumber", "()Ljava/lang/String;");
				// Exact type uses the cached ID; a subclass uses a fresh nonvirtual lookup.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSerialNumber), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSerialNumber", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getTotalInternalMemorySize.
		/// </summary>
		static Delegate cb_getTotalInternalMemorySize;
		/// <summary>
		/// Method ID cache for getTotalInternalMemorySize.
		/// </summary>
		static IntPtr id_getTotalInternalMemorySize;

		/// <summary>
		/// Builds the TotalInternalMemorySize connector once.
		/// </summary>
		static Delegate GetGetTotalInternalMemorySizeHandler ()
		{
			if (cb_getTotalInternalMemorySize == null)
				cb_getTotalInternalMemorySize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTotalInternalMemorySize);
			return cb_getTotalInternalMemorySize;
		}

		/// <summary>
		/// Returns the managed TotalInternalMemorySize to Java as a string.
		/// </summary>
		static IntPtr n_GetTotalInternalMemorySize (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (Java.Lang.Object.GetObject<DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TotalInternalMemorySize);
		}

		/// <summary>
		/// <para>获取手机ROM空间总和</para>
		/// </summary>
		/// <java-name>
		/// getTotalInternalMemorySize
		/// </java-name>
		public virtual unsafe string TotalInternalMemorySize {
			// Binds to Java getTotalInternalMemorySize. It takes no arguments and returns the size
			// as text.
			[global::Android.Runtime.Register ("getTotalInternalMemorySize", "()Ljava/lang/String;", "GetGetTotalInternalMemorySizeHandler")]
			get {
				// One-time lookup.
				if (id_getTotalInternalMemorySize == IntPtr.Zero)
					id_getTotalInternalMemorySize = JNIEnv.GetMethodID (class_ref, "getTotalInternalMemorySize", "()Ljava/lang/String;");
				// Last of the no-argument getters. The methods after it take a Context argument
				// and pass it through a stack buffer.
				if (((object) this).GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTotalInternalMemorySize), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTotalInternalMemorySize", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Delegate cache for getAllAppName. Its delegate type has a third IntPtr for the Context
		/// argument and returns an IntPtr that refers to a Java Map.
		/// </summary>
		static Delegate cb_getAllAppName_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getAllAppName.
		/// </summary>
		static IntPtr id_getAllAppName_Landroid_content_Context_;

		/// <summary>
		/// Builds the three-handle connector once and returns it afterwards.
		/// </summary>
		static Delegate GetGetAllAppName_Landroid_content_Context_Handler ()
		{
			if (cb_getAllAppName_Landroid_content_Context_ == null)
				cb_getAllAppName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAllAppName_Landroid_content_Context_);
			return cb_getAllAppName_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point from Java. It wraps both this and the Context without taking over either
		/// reference, calls the managed GetAllAppName, and turns the returned dictionary into a
		/// local Java Map handle for the caller.
		/// </summary>
		static IntPtr n_GetAllAppName_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Finds the managed wrapper for the Java this object. DoNotTransfer leaves the
			// reference owned by the JNI caller.
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context handle is wrapped the same way, so the managed override sees an Android
			// Context object rather than a raw pointer.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle builds the Java-side map from the managed IDictionary of names to
			// Integer values, so an override can return a plain managed dictionary.
			return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (__this.GetAllAppName (p0));
		}

		/// <summary>
		/// <para>获取手机内安装应用的名称、应用类型 (system 或者 user)</para>
		/// </summary>
		/// <java-name>
		/// getAllAppName
		/// </java-name>
		[global::Android.Runtime.Register ("getAllAppName", "(Landroid/content/Context;)Ljava/util/Map;", "GetGetAllAppName_Landroid_content_Context_Handler")]
		public virtual unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> GetAllAppName (global::Android.Content.Context p0)
		{
			// Method ID for the one-argument overload, keyed by its full descriptor, which takes a
			// Context and returns java.util.Map.
			if (id_getAllAppName_Landroid_content_Context_ == IntPtr.Zero)
				id_getAllAppName_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getAllAppName", "(Landroid/content/Context;)Ljava/util/Map;");
			// One-slot argument array allocated on the stack, which is why the method is marked
			// unsafe. It only lives for the duration of this call.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// Packs the Context's JNI handle as the single object argument.
			__args [0] = new global::Android.Runtime.JValue (p0);
			global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Integer> __ret;
			// FromJniHandle wraps the returned java.util.Map as a dictionary of string keys and
			// Integer values and takes over the local reference.
			if (((object) this).GetType () == ThresholdType)
				__ret = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getAllAppName_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Integer>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAllAppName", "(Landroid/content/Context;)Ljava/util/Map;"), __args), JniHandleOwnership.TransferLocalRef);
			// The returned dictionary is a wrapper around the Java map rather than a detached
			// managed copy.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getAndroidID. This Context-taking string method is the pattern
		/// repeated by every method down to GetWifiBssid.
		/// </summary>
		static Delegate cb_getAndroidID_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getAndroidID.
		/// </summary>
		static IntPtr id_getAndroidID_Landroid_content_Context_;

		/// <summary>
		/// Builds the connector from n_GetAndroidID_Landroid_content_Context_ once.
		/// </summary>
		static Delegate GetGetAndroidID_Landroid_content_Context_Handler ()
		{
			if (cb_getAndroidID_Landroid_content_Context_ == null)
				cb_getAndroidID_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAndroidID_Landroid_content_Context_);
			return cb_getAndroidID_Landroid_content_Context_;
		}

		/// <summary>
		/// Wraps this and the Context, calls the managed GetAndroidID, and returns the result as a
		/// new Java string.
		/// </summary>
		static IntPtr n_GetAndroidID_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetAndroidID (p0));
		}

		/// <summary>
		/// <para>获取手机androidId</para>
		/// </summary>
		/// <java-name>
		/// getAndroidID
		/// </java-name>
		[global::Android.Runtime.Register ("getAndroidID", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetAndroidID_Landroid_content_Context_Handler")]
		public virtual unsafe string GetAndroidID (global::Android.Content.Context p0)
		{
			// Descriptor (Landroid/content/Context;)Ljava/lang/String; means one Context argument
			// and a String result.
			if (id_getAndroidID_Landroid_content_Context_ == IntPtr.Zero)
				id_getAndroidID_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getAndroidID", "(Landroid/content/Context;)Ljava/lang/String;");
			// Stack buffer for the single argument. JNI reads it during the call, so it must not
			// outlive this method.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			// The Context handle goes into slot 0.
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// A plain wrapper calls the cached ID; a subclass calls nonvirtually with a fresh
			// lookup. Both pass the same argument buffer.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAndroidID_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAndroidID", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			// The result is already a managed string, and its local reference has been released.
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getIMEI.
		/// </summary>
		static Delegate cb_getIMEI_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getIMEI.
		/// </summary>
		static IntPtr id_getIMEI_Landroid_content_Context_;

		/// <summary>
		/// Builds the GetIMEI connector once.
		/// </summary>
		static Delegate GetGetIMEI_Landroid_content_Context_Handler ()
		{
			if (cb_getIMEI_Landroid_content_Context_ == null)
				cb_getIMEI_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetIMEI_Landroid_content_Context_);
			return cb_getIMEI_Landroid_content_Context_;
		}

		/// <summary>
		/// Converts both handles, calls the managed GetIMEI, and returns a new Java string.
		/// </summary>
		static IntPtr n_GetIMEI_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetIMEI (p0));
		}

		/// <summary>
		/// <para>获取手机IMEI</para>
		/// </summary>
		/// <java-name>
		/// getIMEI
		/// </java-name>
		[global::Android.Runtime.Register ("getIMEI", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetIMEI_Landroid_content_Context_Handler")]
		public virtual unsafe string GetIMEI (global::Android.Content.Context p0)
		{
			// Resolves getIMEI with its one-Context descriptor on first call.
			if (id_getIMEI_Landroid_content_Context_ == IntPtr.Zero)
				id_getIMEI_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getIMEI", "(Landroid/content/Context;)Ljava/lang/String;");
			// Single-argument stack buffer, as in GetAndroidID.
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same exact-type dispatch and string conversion as the other Context methods.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIMEI_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIMEI", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getIMSI.
		/// </summary>
		static Delegate cb_getIMSI_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getIMSI.
		/// </summary>
		static IntPtr id_getIMSI_Landroid_content_Context_;

		static Delegate GetGetIMSI_Landroid_content_Context_Handler ()
		{
			if (cb_getIMSI_Landroid_content_Context_ == null)
				cb_getIMSI_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetIMSI_Landroid_content_Context_);
			return cb_getIMSI_Landroid_content_Context_;
		}

		/// <summary>
		/// Reverse-path bridge for GetIMSI: it wraps the handles, calls the managed method, and
		/// returns a Java string.
		/// </summary>
		static IntPtr n_GetIMSI_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetIMSI (p0));
		}

		/// <summary>
		/// <para>获取手机IMSI</para>
		/// </summary>
		/// <java-name>
		/// getIMSI
		/// </java-name>
		[global::Android.Runtime.Register ("getIMSI", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetIMSI_Landroid_content_Context_Handler")]
		public virtual unsafe string GetIMSI (global::Android.Content.Context p0)
		{
			// One-time lookup of getIMSI.
			if (id_getIMSI_Landroid_content_Context_ == IntPtr.Zero)
				id_getIMSI_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getIMSI", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Virtual or nonvirtual by exact type, with the Context as the only argument.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIMSI_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getIMSI", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getMACAddress.
		/// </summary>
		static Delegate cb_getMACAddress_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getMACAddress.
		/// </summary>
		static IntPtr id_getMACAddress_Landroid_content_Context_;

		static Delegate GetGetMACAddress_Landroid_content_Context_Handler ()
		{
			if (cb_getMACAddress_Landroid_content_Context_ == null)
				cb_getMACAddress_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetMACAddress_Landroid_content_Context_);
			return cb_getMACAddress_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetMACAddress, returning a new Java string.
		/// </summary>
		static IntPtr n_GetMACAddress_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetMACAddress (p0));
		}

		/// <summary>
		/// <para>获取手机MAC地址</para>
		/// </summary>
		/// <java-name>
		/// getMACAddress
		/// </java-name>
		[global::Android.Runtime.Register ("getMACAddress", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetMACAddress_Landroid_content_Context_Handler")]
		public virtual unsafe string GetMACAddress (global::Android.Content.Context p0)
		{
			// Resolves getMACAddress on first call.
			if (id_getMACAddress_Landroid_content_Context_ == IntPtr.Zero)
				id_getMACAddress_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getMACAddress", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same two-branch dispatch, converting the Java string result.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMACAddress_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMACAddress", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getNetworkType.
		/// </summary>
		static Delegate cb_getNetworkType_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getNetworkType.
		/// </summary>
		static IntPtr id_getNetworkType_Landroid_content_Context_;

		static Delegate GetGetNetworkType_Landroid_content_Context_Handler ()
		{
			if (cb_getNetworkType_Landroid_content_Context_ == null)
				cb_getNetworkType_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetNetworkType_Landroid_content_Context_);
			return cb_getNetworkType_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetNetworkType, which returns the connection type as a
		/// string.
		/// </summary>
		static IntPtr n_GetNetworkType_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetNetworkType (p0));
		}

		/// <summary>
		/// <para>获取网络连接模式 (GPRS、3G、WIFI)</para>
		/// </summary>
		/// <java-name>
		/// getNetworkType
		/// </java-name>
		[global::Android.Runtime.Register ("getNetworkType", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetNetworkType_Landroid_content_Context_Handler")]
		public virtual unsafe string GetNetworkType (global::Android.Content.Context p0)
		{
			// First call resolves the getNetworkType ID.
			if (id_getNetworkType_Landroid_content_Context_ == IntPtr.Zero)
				id_getNetworkType_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getNetworkType", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Chooses the call by exact type and returns managed text.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getNetworkType_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNetworkType", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getOperatorName.
		/// </summary>
		static Delegate cb_getOperatorName_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getOperatorName.
		/// </summary>
		static IntPtr id_getOperatorName_Landroid_content_Context_;

		static Delegate GetGetOperatorName_Landroid_content_Context_Handler ()
		{
			if (cb_getOperatorName_Landroid_content_Context_ == null)
				cb_getOperatorName_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetOperatorName_Landroid_content_Context_);
			return cb_getOperatorName_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetOperatorName.
		/// </summary>
		static IntPtr n_GetOperatorName_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetOperatorName (p0));
		}

		/// <summary>
		/// <para>获取运营商名称</para>
		/// </summary>
		/// <java-name>
		/// getOperatorName
		/// </java-name>
		[global::Android.Runtime.Register ("getOperatorName", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetOperatorName_Landroid_content_Context_Handler")]
		public virtual unsafe string GetOperatorName (global::Android.Content.Context p0)
		{
			// One-time lookup of getOperatorName.
			if (id_getOperatorName_Landroid_content_Context_ == IntPtr.Zero)
				id_getOperatorName_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getOperatorName", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same dispatch rule and string conversion.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getOperatorName_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOperatorName", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getOperatorType.
		/// </summary>
		static Delegate cb_getOperatorType_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getOperatorType.
		/// </summary>
		static IntPtr id_getOperatorType_Landroid_content_Context_;

		static Delegate GetGetOperatorType_Landroid_content_Context_Handler ()
		{
			if (cb_getOperatorType_Landroid_content_Context_ == null)
				cb_getOperatorType_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetOperatorType_Landroid_content_Context_);
			return cb_getOperatorType_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetOperatorType. The type is returned as a string, not
		/// an enum or number.
		/// </summary>
		static IntPtr n_GetOperatorType_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetOperatorType (p0));
		}

		/// <summary>
		/// <para>获取运营商类型</para>
		/// </summary>
		/// <java-name>
		/// getOperatorType
		/// </java-name>
		[global::Android.Runtime.Register ("getOperatorType", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetOperatorType_Landroid_content_Context_Handler")]
		public virtual unsafe string GetOperatorType (global::Android.Content.Context p0)
		{
			// One-time lookup of getOperatorType.
			if (id_getOperatorType_Landroid_content_Context_ == IntPtr.Zero)
				id_getOperatorType_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getOperatorType", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Exact-type dispatch with the Context argument.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getOperatorType_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOperatorType", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getPhoneNumber.
		/// </summary>
		static Delegate cb_getPhoneNumber_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getPhoneNumber.
		/// </summary>
		static IntPtr id_getPhoneNumber_Landroid_content_Context_;

		static Delegate GetGetPhoneNumber_Landroid_content_Context_Handler ()
		{
			if (cb_getPhoneNumber_Landroid_content_Context_ == null)
				cb_getPhoneNumber_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPhoneNumber_Landroid_content_Context_);
			return cb_getPhoneNumber_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetPhoneNumber.
		/// </summary>
		static IntPtr n_GetPhoneNumber_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetPhoneNumber (p0));
		}

		/// <summary>
		/// <para>获取手机号码</para>
		/// </summary>
		/// <java-name>
		/// getPhoneNumber
		/// </java-name>
		[global::Android.Runtime.Register ("getPhoneNumber", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetPhoneNumber_Landroid_content_Context_Handler")]
		public virtual unsafe string GetPhoneNumber (global::Android.Content.Context p0)
		{
			// One-time lookup of getPhoneNumber.
			if (id_getPhoneNumber_Landroid_content_Context_ == IntPtr.Zero)
				id_getPhoneNumber_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getPhoneNumber", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same dispatch and conversion as the other Context methods.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPhoneNumber_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPhoneNumber", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getPropPreviewsSizeOfCamera.
		/// </summary>
		static Delegate cb_getPropPreviewsSizeOfCamera_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getPropPreviewsSizeOfCamera.
		/// </summary>
		static IntPtr id_getPropPreviewsSizeOfCamera_Landroid_content_Context_;

		static Delegate GetGetPropPreviewsSizeOfCamera_Landroid_content_Context_Handler ()
		{
			if (cb_getPropPreviewsSizeOfCamera_Landroid_content_Context_ == null)
				cb_getPropPreviewsSizeOfCamera_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetPropPreviewsSizeOfCamera_Landroid_content_Context_);
			return cb_getPropPreviewsSizeOfCamera_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetPropPreviewsSizeOfCamera. The preview size comes back
		/// as one string.
		/// </summary>
		static IntPtr n_GetPropPreviewsSizeOfCamera_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetPropPreviewsSizeOfCamera (p0));
		}

		/// <summary>
		/// <para>获取预览照片大小，这个需要有 camera 权限才有效</para>
		/// </summary>
		/// <java-name>
		/// getPropPreviewsSizeOfCamera
		/// </java-name>
		[global::Android.Runtime.Register ("getPropPreviewsSizeOfCamera", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetPropPreviewsSizeOfCamera_Landroid_content_Context_Handler")]
		public virtual unsafe string GetPropPreviewsSizeOfCamera (global::Android.Content.Context p0)
		{
			// One-time lookup of getPropPreviewsSizeOfCamera.
			if (id_getPropPreviewsSizeOfCamera_Landroid_content_Context_ == IntPtr.Zero)
				id_getPropPreviewsSizeOfCamera_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getPropPreviewsSizeOfCamera", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Exact-type dispatch. The camera work itself happens entirely on the Java side.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPropPreviewsSizeOfCamera_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPropPreviewsSizeOfCamera", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getSIMSerial.
		/// </summary>
		static Delegate cb_getSIMSerial_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getSIMSerial.
		/// </summary>
		static IntPtr id_getSIMSerial_Landroid_content_Context_;

		static Delegate GetGetSIMSerial_Landroid_content_Context_Handler ()
		{
			if (cb_getSIMSerial_Landroid_content_Context_ == null)
				cb_getSIMSerial_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSIMSerial_Landroid_content_Context_);
			return cb_getSIMSerial_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetSIMSerial.
		/// </summary>
		static IntPtr n_GetSIMSerial_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetSIMSerial (p0));
		}

		/// <summary>
		/// <para>获取手机SIM卡序列号</para>
		/// </summary>
		/// <java-name>
		/// getSIMSerial
		/// </java-name>
		[global::Android.Runtime.Register ("getSIMSerial", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetSIMSerial_Landroid_content_Context_Handler")]
		public virtual unsafe string GetSIMSerial (global::Android.Content.Context p0)
		{
			// One-time lookup of getSIMSerial.
			if (id_getSIMSerial_Landroid_content_Context_ == IntPtr.Zero)
				id_getSIMSerial_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getSIMSerial", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same two-branch call and string conversion.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSIMSerial_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSIMSerial", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getScreenDpi.
		/// </summary>
		static Delegate cb_getScreenDpi_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getScreenDpi.
		/// </summary>
		static IntPtr id_getScreenDpi_Landroid_content_Context_;

		static Delegate GetGetScreenDpi_Landroid_content_Context_Handler ()
		{
			if (cb_getScreenDpi_Landroid_content_Context_ == null)
				cb_getScreenDpi_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetScreenDpi_Landroid_content_Context_);
			return cb_getScreenDpi_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetScreenDpi. The value is text, not a number.
		/// </summary>
		static IntPtr n_GetScreenDpi_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetScreenDpi (p0));
		}

		/// <summary>
		/// <para>获取手机屏幕分辨率</para>
		/// </summary>
		/// <java-name>
		/// getScreenDpi
		/// </java-name>
		[global::Android.Runtime.Register ("getScreenDpi", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetScreenDpi_Landroid_content_Context_Handler")]
		public virtual unsafe string GetScreenDpi (global::Android.Content.Context p0)
		{
			// Resolves getScreenDpi, a separate Java method from getScreenResolution even though
			// both share the same summary.
			if (id_getScreenDpi_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenDpi_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getScreenDpi", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Exact-type dispatch returning managed text.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScreenDpi_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenDpi", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getScreenHeight.
		/// </summary>
		static Delegate cb_getScreenHeight_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getScreenHeight.
		/// </summary>
		static IntPtr id_getScreenHeight_Landroid_content_Context_;

		static Delegate GetGetScreenHeight_Landroid_content_Context_Handler ()
		{
			if (cb_getScreenHeight_Landroid_content_Context_ == null)
				cb_getScreenHeight_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetScreenHeight_Landroid_content_Context_);
			return cb_getScreenHeight_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetScreenHeight.
		/// </summary>
		static IntPtr n_GetScreenHeight_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetScreenHeight (p0));
		}

		/// <summary>
		/// <para>获取手机屏幕高度</para>
		/// </summary>
		/// <java-name>
		/// getScreenHeight
		/// </java-name>
		[global::Android.Runtime.Register ("getScreenHeight", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetScreenHeight_Landroid_content_Context_Handler")]
		public virtual unsafe string GetScreenHeight (global::Android.Content.Context p0)
		{
			// The descriptor returns String, so the height must be parsed by callers who need a
			// number.
			if (id_getScreenHeight_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenHeight_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getScreenHeight", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same dispatch and conversion.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScreenHeight_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenHeight", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getScreenResolution.
		/// </summary>
		static Delegate cb_getScreenResolution_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getScreenResolution.
		/// </summary>
		static IntPtr id_getScreenResolution_Landroid_content_Context_;

		static Delegate GetGetScreenResolution_Landroid_content_Context_Handler ()
		{
			if (cb_getScreenResolution_Landroid_content_Context_ == null)
				cb_getScreenResolution_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetScreenResolution_Landroid_content_Context_);
			return cb_getScreenResolution_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetScreenResolution.
		/// </summary>
		static IntPtr n_GetScreenResolution_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetScreenResolution (p0));
		}

		/// <summary>
		/// <para>获取手机屏幕分辨率</para>
		/// </summary>
		/// <java-name>
		/// getScreenResolution
		/// </java-name>
		[global::Android.Runtime.Register ("getScreenResolution", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetScreenResolution_Landroid_content_Context_Handler")]
		public virtual unsafe string GetScreenResolution (global::Android.Content.Context p0)
		{
			// One-time lookup of getScreenResolution.
			if (id_getScreenResolution_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenResolution_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getScreenResolution", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Virtual or nonvirtual call by exact type.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScreenResolution_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenResolution", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getScreenWidth.
		/// </summary>
		static Delegate cb_getScreenWidth_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getScreenWidth.
		/// </summary>
		static IntPtr id_getScreenWidth_Landroid_content_Context_;

		static Delegate GetGetScreenWidth_Landroid_content_Context_Handler ()
		{
			if (cb_getScreenWidth_Landroid_content_Context_ == null)
				cb_getScreenWidth_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetScreenWidth_Landroid_content_Context_);
			return cb_getScreenWidth_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetScreenWidth.
		/// </summary>
		static IntPtr n_GetScreenWidth_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetScreenWidth (p0));
		}

		/// <summary>
		/// <para>获取手机屏幕宽度</para>
		/// </summary>
		/// <java-name>
		/// getScreenWidth
		/// </java-name>
		[global::Android.Runtime.Register ("getScreenWidth", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetScreenWidth_Landroid_content_Context_Handler")]
		public virtual unsafe string GetScreenWidth (global::Android.Content.Context p0)
		{
			// As with the height, the width comes back as a String and must be parsed by callers.
			if (id_getScreenWidth_Landroid_content_Context_ == IntPtr.Zero)
				id_getScreenWidth_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getScreenWidth", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same two-branch dispatch.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getScreenWidth_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScreenWidth", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getSensorDigest.
		/// </summary>
		static Delegate cb_getSensorDigest_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getSensorDigest.
		/// </summary>
		static IntPtr id_getSensorDigest_Landroid_content_Context_;

		static Delegate GetGetSensorDigest_Landroid_content_Context_Handler ()
		{
			if (cb_getSensorDigest_Landroid_content_Context_ == null)
				cb_getSensorDigest_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSensorDigest_Landroid_content_Context_);
			return cb_getSensorDigest_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetSensorDigest. The digest is returned as an opaque
		/// string.
		/// </summary>
		static IntPtr n_GetSensorDigest_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetSensorDigest (p0));
		}

		/// <summary>
		/// <para>获取手机传感器列表目标值 digest</para>
		/// </summary>
		/// <java-name>
		/// getSensorDigest
		/// </java-name>
		[global::Android.Runtime.Register ("getSensorDigest", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetSensorDigest_Landroid_content_Context_Handler")]
		public virtual unsafe string GetSensorDigest (global::Android.Content.Context p0)
		{
			// One-time lookup of getSensorDigest.
			if (id_getSensorDigest_Landroid_content_Context_ == IntPtr.Zero)
				id_getSensorDigest_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getSensorDigest", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Exact-type dispatch and string conversion. How the digest is computed is decided on
			// the Java side.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getSensorDigest_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSensorDigest", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getVoiceMailNumber.
		/// </summary>
		static Delegate cb_getVoiceMailNumber_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getVoiceMailNumber.
		/// </summary>
		static IntPtr id_getVoiceMailNumber_Landroid_content_Context_;

		static Delegate GetGetVoiceMailNumber_Landroid_content_Context_Handler ()
		{
			if (cb_getVoiceMailNumber_Landroid_content_Context_ == null)
				cb_getVoiceMailNumber_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVoiceMailNumber_Landroid_content_Context_);
			return cb_getVoiceMailNumber_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetVoiceMailNumber.
		/// </summary>
		static IntPtr n_GetVoiceMailNumber_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetVoiceMailNumber (p0));
		}

		/// <summary>
		/// <para>获取手机语音信箱号码</para>
		/// </summary>
		/// <java-name>
		/// getVoiceMailNumber
		/// </java-name>
		[global::Android.Runtime.Register ("getVoiceMailNumber", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetVoiceMailNumber_Landroid_content_Context_Handler")]
		public virtual unsafe string GetVoiceMailNumber (global::Android.Content.Context p0)
		{
			// One-time lookup of getVoiceMailNumber.
			if (id_getVoiceMailNumber_Landroid_content_Context_ == IntPtr.Zero)
				id_getVoiceMailNumber_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getVoiceMailNumber", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same dispatch and conversion.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVoiceMailNumber_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVoiceMailNumber", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getVoiceMailTag.
		/// </summary>
		static Delegate cb_getVoiceMailTag_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getVoiceMailTag.
		/// </summary>
		static IntPtr id_getVoiceMailTag_Landroid_content_Context_;

		static Delegate GetGetVoiceMailTag_Landroid_content_Context_Handler ()
		{
			if (cb_getVoiceMailTag_Landroid_content_Context_ == null)
				cb_getVoiceMailTag_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetVoiceMailTag_Landroid_content_Context_);
			return cb_getVoiceMailTag_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetVoiceMailTag.
		/// </summary>
		static IntPtr n_GetVoiceMailTag_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetVoiceMailTag (p0));
		}

		/// <summary>
		/// <para>获取手机语音信箱标签</para>
		/// </summary>
		/// <java-name>
		/// getVoiceMailTag
		/// </java-name>
		[global::Android.Runtime.Register ("getVoiceMailTag", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetVoiceMailTag_Landroid_content_Context_Handler")]
		public virtual unsafe string GetVoiceMailTag (global::Android.Content.Context p0)
		{
			// One-time lookup of getVoiceMailTag.
			if (id_getVoiceMailTag_Landroid_content_Context_ == IntPtr.Zero)
				id_getVoiceMailTag_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getVoiceMailTag", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Exact-type dispatch with the Context argument.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getVoiceMailTag_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVoiceMailTag", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for getWifiBssid, the last Context-taking member of DeviceInfo.
		/// </summary>
		static Delegate cb_getWifiBssid_Landroid_content_Context_;
		/// <summary>
		/// Method ID cache for getWifiBssid.
		/// </summary>
		static IntPtr id_getWifiBssid_Landroid_content_Context_;

		static Delegate GetGetWifiBssid_Landroid_content_Context_Handler ()
		{
			if (cb_getWifiBssid_Landroid_content_Context_ == null)
				cb_getWifiBssid_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetWifiBssid_Landroid_content_Context_);
			return cb_getWifiBssid_Landroid_content_Context_;
		}

		/// <summary>
		/// Bridge from Java to the managed GetWifiBssid.
		/// </summary>
		static IntPtr n_GetWifiBssid_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetWifiBssid (p0));
		}

		/// <summary>
		/// <para>获取 wifi mac</para>
		/// </summary>
		/// <java-name>
		/// getWifiBssid
		/// </java-name>
		[global::Android.Runtime.Register ("getWifiBssid", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetWifiBssid_Landroid_content_Context_Handler")]
		public virtual unsafe string GetWifiBssid (global::Android.Content.Context p0)
		{
			// One-time lookup of getWifiBssid.
			if (id_getWifiBssid_Landroid_content_Context_ == IntPtr.Zero)
				id_getWifiBssid_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getWifiBssid", "(Landroid/content/Context;)Ljava/lang/String;");
			global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
			__args [0] = new global::Android.Runtime.JValue (p0);
			string __ret;
			// Same dispatch and conversion as every other Context method.
			if (((object) this).GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getWifiBssid_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWifiBssid", "(Landroid/content/Context;)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
		/// <summary>
		/// <para>摄像头照片大小尺寸比较</para>
		/// </summary>
		/// <java-name>
		/// com/alipay/security/mobile/module/deviceinfo/DeviceInfo$CameraSizeComparator
		/// </java-name>
		[global::Android.Runtime.Register ("com/alipay/security/mobile/module/deviceinfo/DeviceInfo$CameraSizeComparator", DoNotGenerateAcw=true)]
		public class CameraSizeComparator : global::Java.Lang.Object, global::Java.Util.IComparator {
			/// <summary>
			/// Class handle for the nested Java class. Its JNI name uses a dollar sign between
			/// outer and inner class, and this separate cache keeps it apart from the outer
			/// DeviceInfo handle.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Every method ID in the comparator is resolved against this nested class, not against
			/// DeviceInfo.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					// The ref argument stores the found handle, so the nested class is looked up
					// only once.
					return JNIEnv.FindClass ("com/alipay/security/mobile/module/deviceinfo/DeviceInfo$CameraSizeComparator", ref java_class_handle);
				}
			}

			/// <summary>
			/// Java class used by the comparator's nonvirtual call branches.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// An exact CameraSizeComparator makes virtual calls; a managed subclass falls back to
			/// nonvirtual calls into the Java comparator.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (CameraSizeComparator); }
			}

			/// <summary>
			/// Wraps an existing Java comparator. No public constructor is exposed, so instances
			/// arrive from Java.
			/// </summary>
			protected CameraSizeComparator (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate cache for the typed compare that takes two Camera.Size values.
			/// </summary>
			static Delegate cb_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_;
			/// <summary>
			/// Method ID cache for the typed compare, keyed by its two Camera$Size parameters.
			/// </summary>
			static IntPtr id_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_;

			/// <summary>
			/// Builds the four-handle connector (env, this and two sizes) that returns an int.
			/// </summary>
			static Delegate GetCompare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_Handler ()
			{
				if (cb_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_ == null)
					cb_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_);
				return cb_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_;
			}

			/// <summary>
			/// Called from Java. It wraps this and both sizes without taking over their references,
			/// then returns the managed Compare result as the Java int.
			/// </summary>
			static int n_Compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo.CameraSizeComparator __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo.CameraSizeComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Camera.Size is the nested android.hardware.Camera$Size type, wrapped here as a
				// managed object.
				global::Android.Hardware.Camera.Size p0 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Size> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Hardware.Camera.Size p1 = global::Java.Lang.Object.GetObject<global::Android.Hardware.Camera.Size> (native_p1, JniHandleOwnership.DoNotTransfer);
				return __this.Compare (p0, p1);
			}

			/// <summary>
			/// <para>按大小从大到小排序</para>
			/// </summary>
			/// <java-name>
			/// compare
			/// </java-name>
			[global::Android.Runtime.Register ("compare", "(Landroid/hardware/Camera$Size;Landroid/hardware/Camera$Size;)I", "GetCompare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_Handler")]
			public virtual unsafe int Compare (global::Android.Hardware.Camera.Size p0, global::Android.Hardware.Camera.Size p1)
			{
				// The descriptor writes Camera$Size with a dollar sign because it is a nested Java
				// class. It must match the Java declaration exactly.
				if (id_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_ == IntPtr.Zero)
					id_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_ = JNIEnv.GetMethodID (class_ref, "compare", "(Landroid/hardware/Camera$Size;Landroid/hardware/Camera$Size;)I");
				// Two-slot stack buffer holding the two sizes being compared, in order.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
				// Argument order matters: by the comparator contract, a negative result places p0
				// before p1.
				__args [0] = new global::Android.Runtime.JValue (p0);
				__args [1] = new global::Android.Runtime.JValue (p1);
				int __ret;
				// The int from Java is returned as is; its sign gives the order.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_compare_Landroid_hardware_Camera_Size_Landroid_hardware_Camera_Size_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "compare", "(Landroid/hardware/Camera$Size;Landroid/hardware/Camera$Size;)I"), __args);
				return __ret;
			}

			/// <summary>
			/// Delegate cache for the compare overload that takes two Object values. IComparator
			/// requires this signature, and Java collections call it.
			/// </summary>
			static Delegate cb_compare_Ljava_lang_Object_Ljava_lang_Object_;
			/// <summary>
			/// Method ID cache for the Object overload, kept apart from the typed overload's ID
			/// because the descriptors differ.
			/// </summary>
			static IntPtr id_compare_Ljava_lang_Object_Ljava_lang_Object_;

			/// <summary>
			/// Builds the connector for the Object overload once.
			/// </summary>
			static Delegate GetCompare_Ljava_lang_Object_Ljava_lang_Object_Handler ()
			{
				if (cb_compare_Ljava_lang_Object_Ljava_lang_Object_ == null)
					cb_compare_Ljava_lang_Object_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_Compare_Ljava_lang_Object_Ljava_lang_Object_);
				return cb_compare_Ljava_lang_Object_Ljava_lang_Object_;
			}

			/// <summary>
			/// Called from Java with plain objects. It wraps them as Java.Lang.Object rather than
			/// Camera.Size and calls the Object Compare.
			/// </summary>
			static int n_Compare_Ljava_lang_Object_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo.CameraSizeComparator __this = global::Java.Lang.Object.GetObject<global::Com.Alipay.Security.Mobile.Module.Deviceinfo.DeviceInfo.CameraSizeComparator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Object p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p1, JniHandleOwnership.DoNotTransfer);
				return __this.Compare (p0, p1);
			}

			/// <summary>
			/// Satisfies IComparator. Because it calls Java compare with Object parameters, the
			/// Java class decides how the arguments are cast to camera sizes.
			/// </summary>
			[global::Android.Runtime.Register ("compare", "(Ljava/lang/Object;Ljava/lang/Object;)I", "GetCompare_Ljava_lang_Object_Ljava_lang_Object_Handler")]
			public virtual unsafe int Compare (global::Java.Lang.Object p0, global::Java.Lang.Object p1)
			{
				if (id_compare_Ljava_lang_Object_Ljava_lang_Object_ == IntPtr.Zero)
					id_compare_Ljava_lang_Object_Ljava_lang_Object_ = JNIEnv.GetMethodID (class_ref, "compare", "(Ljava/lang/Object;Ljava/lang/Object;)I");
				// Same two-slot argument layout as the typed overload.
				global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
				__args [0] = new global::Android.Runtime.JValue (p0);
				__args [1] = new global::Android.Runtime.JValue (p1);
				int __ret;
				// Same dispatch rule as the typed overload, but the lookup uses the Object
				// descriptor, so this overload and the typed one resolve to different Java
				// methods.
				if (((object) this).GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_compare_Ljava_lang_Object_Ljava_lang_Object_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "compare", "(Ljava/lang/Object;Ljava/lang/Object;)I"), __args);
				return __ret;
			}

		}
	}
}
