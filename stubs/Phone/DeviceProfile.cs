// The stand-in phone's profile: the values that the Android stand-ins report for this device.
using System.Collections.Generic;

namespace Stubs
{
	public class DeviceProfile
	{
		public static DeviceProfile Current { get; set; } = new DeviceProfile();

		public int WidthPixels = 1080;
		public int HeightPixels = 1920;
		public float Density = 3f;
		public int DensityDpi = 480;
		public int SdkInt = 23;
		public string AndroidId = "9774d56d682e549c";
		public string PackageName = "com.sydevia.app";
		public string AppVersionName = "1.0";
		public int AppVersionCode = 1;
		public string Manufacturer = "Stand-in";
		public string Model = "Headless Phone";
		public string Brand = "standin";
		public string Release = "6.0";
		/// <summary>The app's private files folder (HOME and Environment's Personal folder, as on
		/// Xamarin.Android); a new profile is a fresh install, the same profile keeps the app's files.
		/// STUBS_FILES names a folder to keep them across runs of the device.</summary>
		public string FilesDir = System.Environment.GetEnvironmentVariable("STUBS_FILES")
			?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "stand-in-phone", System.Guid.NewGuid().ToString("N"), "files");
		/// <summary>The phone's language and region: the app's culture on every thread. STUBS_LOCALE
		/// names another (de-DE writes decimal commas).</summary>
		public string Locale = System.Environment.GetEnvironmentVariable("STUBS_LOCALE") ?? "en-US";
		public string Imei = "358240051111110";
		public string PhoneNumber = "+8613800000000";
		public string Operator = "46000";
		public string OperatorName = "China Mobile";
		public string MacAddress = "02:00:00:00:00:00";
		public string WifiSsid = "StandInWifi";
		public string WifiBssid = "02:00:00:00:00:01";
		public double Latitude = 22.5431;
		public double Longitude = 114.0579;
		public double Altitude = 12;
		public bool PlayServicesAvailable = true;
		/// <summary>How often Google Play services renewed the app's push token (the `token` command).</summary>
		public int PushTokenRenewals;
		/// <summary>Whether the phone has a working network connection (ConnectivityManager).</summary>
		public bool NetworkConnected = true;
		/// <summary>Permissions the user has already granted (Android names without prefix, e.g. Camera).</summary>
		public HashSet<string> GrantedPermissions = new HashSet<string> { "Internet", "Location" };

		// Read by the stand-in of Alipay's device-information library (stubs/Java/AlipayDeviceInfo.cs).
		public string Imsi = "460001234567890";
		public string SimSerial = "89860012345678901234";
		public string VoiceMailNumber = "+8613800000001";
		public string VoiceMailTag = "Voicemail";
		public string NetworkType = "WIFI";
		public bool WifiEncrypted = true;
		public int WifiRssi = -55;
		public int CellId = 10561;
		public int Lac = 9365;
		public int CellRssi = -85;
		public bool GpsOn = true;
		public string BluetoothMac = "02:00:00:00:00:02";
		public bool BluetoothOn = false;
		public string CpuHardware = "arm";
		public string CpuName = "AArch64 Processor rev 4 (aarch64)";
		public string CpuSerial = "0000000000000000";
		public int CpuCount = 8;
		public int CpuMaxFrequencyKHz = 1958400;
		public string KernelVersion = "3.10.84";
		public long MemoryBytes = 3L << 30;
		public long InternalStorageBytes = 32L << 30;
		public long SdCardBytes = 25L << 30;
		public string CameraPreviewSize = "1920x1080";
		public string[] Sensors = { "Accelerometer", "Gyroscope", "Magnetic field", "Light", "Proximity" };
		public string[] SystemApps = { "com.android.settings", "com.android.phone" };
		public bool Rooted = false;
		public string OsName = "Linux";
		/// <summary>System properties (as getprop lists them).</summary>
		public Dictionary<string, string> SystemProperties = new Dictionary<string, string>
		{
			["ro.build.display.id"] = "MRA58K",
			["ro.build.tags"] = "release-keys",
			["ro.build.version.incremental"] = "2256973",
			["ro.product.board"] = "standin",
			["ro.product.device"] = "headless",
			["ro.product.name"] = "headless",
			["ro.serialno"] = "SI0123456789",
			["ro.kernel.qemu"] = "0",
			["gsm.version.baseband"] = "M8994F-2.6.30.1.26",
			["gsm.sim.state"] = "READY,ABSENT",
			["sys.usb.state"] = "mtp",
			["wifi.interface"] = "wlan0"
		};
		/// <summary>Permissions the user has refused when the app asked (same names).</summary>
		public HashSet<string> DeniedPermissions = new HashSet<string>();
	}
}
