// Reads the phone's device information through the bindings of Alipay's device-information
// library: `dotnet run --project ComAlipay/example`. On this machine the Java side is the
// stand-in in stubs/, which answers from the stand-in phone's device profile.
using System;
using Com.Alipay.Security.Mobile.Module.Deviceinfo;

class Program
{
	static void Main()
	{
		var context = new Android.App.Application();

		var device = DeviceInfo.Instance;
		Console.WriteLine("DeviceInfo");
		Console.WriteLine("  IMEI        " + device.GetIMEI(context));
		Console.WriteLine("  android id  " + device.GetAndroidID(context));
		Console.WriteLine("  operator    " + device.GetOperatorName(context));
		Console.WriteLine("  screen      " + device.GetScreenResolution(context));
		Console.WriteLine("  kernel      " + device.KernelVersion);
		Console.WriteLine("  apps        " + string.Join(", ", device.GetAllAppName(context)));

		var environment = EnvironmentInfo.Instance;
		Console.WriteLine("EnvironmentInfo");
		Console.WriteLine("  model       " + environment.ProductManufacturer + " " + environment.ProductModel);
		Console.WriteLine("  Android     " + environment.BuildVersionRelease + " (SDK " + environment.BuildVersionSDK + ")");
		Console.WriteLine("  rooted      " + environment.IsRooted);
		Console.WriteLine("  emulator    " + environment.IsEmulator(context));

		var location = LocationInfo.GetLocationInfo(context);
		Console.WriteLine("LocationInfo");
		Console.WriteLine("  position    " + location.Latitude + ", " + location.Longitude);
		Console.WriteLine("  cell        mcc " + location.Mcc + " mnc " + location.Mnc + " lac " + location.Lac + " id " + location.CellId + " rssi " + location.CellRssi);
		Console.WriteLine("  wifi        " + location.Ssid + " " + location.Bssid + " " + location.WifiStrength + " dBm");
	}
}
