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
		/// <summary>Permissions the user has already granted (Android names without prefix, e.g. Camera).</summary>
		public HashSet<string> GrantedPermissions = new HashSet<string> { "Internet", "Location" };
		/// <summary>Permissions the user has refused when the app asked (same names).</summary>
		public HashSet<string> DeniedPermissions = new HashSet<string>();
	}
}
