// Stand-in for the Java side of Alipay's device-information library (the vendor's Java classes
// com.alipay.security.mobile.module.deviceinfo.DeviceInfo, EnvironmentInfo and LocationInfo, not to
// be had), which ComAlipay's bindings reach through JNIEnv (stubs/Android/Runtime.cs). Written
// from the bindings' names: each getter gives the stand-in phone's value from the device profile.
// Classes and methods carry the Java names, by which JNIEnv finds them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Stubs;

namespace com.alipay.security.mobile.module.deviceinfo
{
	public sealed class DeviceInfo
	{
		static readonly DeviceInfo instance = new DeviceInfo();

		static DeviceProfile Profile => DeviceProfile.Current;

		public static DeviceInfo getInstance() => instance;

		public string getBandVer() => Profile.SystemProperties["gsm.version.baseband"];
		public string getBluMac() => Profile.BluetoothMac;
		public bool getBluStatus() => Profile.BluetoothOn;
		public string getCPUHardware() => Profile.CpuHardware;
		public string getCPUSerial() => Profile.CpuSerial;
		public string getCpuCount() => Profile.CpuCount.ToString();
		public string getCpuFrequent() => Profile.CpuMaxFrequencyKHz.ToString();
		public string getCpuName() => Profile.CpuName;
		public string getKernelVersion() => Profile.KernelVersion;
		public string getMemorySize() => Profile.MemoryBytes.ToString();
		public string getSDCardSize() => Profile.SdCardBytes.ToString();
		public string getSerialNumber() => Profile.SystemProperties["ro.serialno"];
		public string getTotalInternalMemorySize() => Profile.InternalStorageBytes.ToString();

		/// <summary>The installed apps by name, with ApplicationInfo's FLAG_SYSTEM (1) for a system app, else 0.</summary>
		public Dictionary<string, Java.Lang.Integer> getAllAppName(Context context)
		{
			var apps = Profile.SystemApps.ToDictionary(name => name, name => new Java.Lang.Integer(1));
			apps[context.PackageName] = new Java.Lang.Integer(0);
			return apps;
		}

		public string getAndroidID(Context context) => Profile.AndroidId;
		public string getIMEI(Context context) => Profile.Imei;
		public string getIMSI(Context context) => Profile.Imsi;
		public string getMACAddress(Context context) => Profile.MacAddress;
		public string getNetworkType(Context context) => Profile.NetworkType;
		public string getOperatorName(Context context) => Profile.OperatorName;
		public string getOperatorType(Context context) => Profile.Operator;
		public string getPhoneNumber(Context context) => Profile.PhoneNumber;
		public string getSIMSerial(Context context) => Profile.SimSerial;
		public string getVoiceMailNumber(Context context) => Profile.VoiceMailNumber;
		public string getVoiceMailTag(Context context) => Profile.VoiceMailTag;
		public string getWifiBssid(Context context) => Profile.WifiBssid;

		/// <summary>Needs the camera permission, as its documentation says.</summary>
		public string getPropPreviewsSizeOfCamera(Context context) =>
			Profile.GrantedPermissions.Contains("Camera") ? Profile.CameraPreviewSize : "";

		public string getScreenDpi(Context context) => context.Resources.DisplayMetrics.DensityDpi.ToString();
		public string getScreenHeight(Context context) => context.Resources.DisplayMetrics.HeightPixels.ToString();
		public string getScreenWidth(Context context) => context.Resources.DisplayMetrics.WidthPixels.ToString();
		public string getScreenResolution(Context context) => getScreenWidth(context) + "x" + getScreenHeight(context);

		public string getSensorDigest(Context context) =>
			Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(string.Join(",", Profile.Sensors)))).ToLowerInvariant();
	}

	public sealed class EnvironmentInfo
	{
		static readonly EnvironmentInfo instance = new EnvironmentInfo();

		static DeviceProfile Profile => DeviceProfile.Current;

		static string Property(string name) => Profile.SystemProperties[name];

		public static EnvironmentInfo getInstance() => instance;

		public string getBuildDisplayId() => Property("ro.build.display.id");
		public string getBuildTags() => Property("ro.build.tags");
		public string getBuildVersionIncremental() => Property("ro.build.version.incremental");
		public string getBuildVersionRelease() => Profile.Release;
		public string getBuildVersionSDK() => Profile.SdkInt.ToString();
		public string getGsmSimState() => Property("gsm.sim.state").Split(',')[0];
		public string getGsmSimState2() => Property("gsm.sim.state").Split(',').ElementAtOrDefault(1) ?? "";
		public bool isRooted() => Profile.Rooted;
		public string getKernelQemu() => Property("ro.kernel.qemu");
		public string getOSName() => Profile.OsName;
		public string getProductBoard() => Property("ro.product.board");
		public string getProductBrand() => Profile.Brand;
		public string getProductDevice() => Property("ro.product.device");
		public string getProductManufacturer() => Profile.Manufacturer;
		public string getProductModel() => Profile.Model;
		public string getProductName() => Property("ro.product.name");
		public string getUsbState() => Property("sys.usb.state");
		public string getWifiInterface() => Property("wifi.interface");
		public string getNetworkConnectionType(Context context) => Profile.NetworkType;
		public bool isEmulator(Context context) => getKernelQemu() == "1";
	}

	/// <summary>What the phone knows of where it is, gathered when getLocationInfo is called; the
	/// setters change the gathered values.</summary>
	public sealed class LocationInfo
	{
		string bssid, cellId, isWifiActive, lac, latitude, longitude, mcc, mnc, ssid, wifiStrength;
		double cellRssi;

		static DeviceProfile Profile => DeviceProfile.Current;

		public static LocationInfo getLocationInfo(Context context)
		{
			var p = Profile;
			return new LocationInfo
			{
				bssid = p.WifiBssid,
				ssid = p.WifiSsid,
				isWifiActive = p.WifiSsid != null ? "true" : "false",
				wifiStrength = p.WifiRssi.ToString(),
				latitude = p.Latitude.ToString(CultureInfo.InvariantCulture),
				longitude = p.Longitude.ToString(CultureInfo.InvariantCulture),
				mcc = p.Operator.Substring(0, 3),
				mnc = p.Operator.Substring(3),
				cellId = p.CellId.ToString(),
				lac = p.Lac.ToString(),
				cellRssi = p.CellRssi
			};
		}

		public string getBssid() => bssid;
		public void setBssid(string value) => bssid = value;
		public string getCellId() => cellId;
		public void setCellId(string value) => cellId = value;
		public double getCellRssi() => cellRssi;
		public void setCellRssi(int value) => cellRssi = value;
		public string getIsWifiActive() => isWifiActive;
		public void setIsWifiActive(string value) => isWifiActive = value;
		public string getLac() => lac;
		public void setLac(string value) => lac = value;
		public string getLatitude() => latitude;
		public void setLatitude(string value) => latitude = value;
		public string getLongitude() => longitude;
		public void setLongitude(string value) => longitude = value;
		public string getMcc() => mcc;
		public void setMcc(string value) => mcc = value;
		public string getMnc() => mnc;
		public void setMnc(string value) => mnc = value;
		public string getSsid() => ssid;
		public void setSsid(string value) => ssid = value;
		public string getWifiStrength() => wifiStrength;
		public void setWifiStrength(string value) => wifiStrength = value;

		public bool getCellConnectivity() => Profile.SystemProperties["gsm.sim.state"].StartsWith("READY");
		public bool isGPSOpen() => Profile.GpsOn;
		public bool isWifiEncrypted() => Profile.WifiEncrypted;

		/// <summary>The networks in reach: the one the phone is on.</summary>
		public List<Dictionary<string, string>> getWifiListNearby() =>
			new List<Dictionary<string, string>> { new Dictionary<string, string> { ["ssid"] = ssid, ["bssid"] = bssid, ["level"] = wifiStrength } };
	}
}
