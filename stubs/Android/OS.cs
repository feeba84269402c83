// Stand-in for Mono.Android's Android.OS: bundles and the build version, from the device profile.
using System.Collections.Generic;

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		M = 23,
		N = 24,
		O = 26
	}

	public static class Build
	{
		public static string Manufacturer => Stubs.DeviceProfile.Current.Manufacturer;
		public static string Model => Stubs.DeviceProfile.Current.Model;
		public static string Brand => Stubs.DeviceProfile.Current.Brand;

		public static class VERSION
		{
			public static BuildVersionCodes SdkInt => (BuildVersionCodes)Stubs.DeviceProfile.Current.SdkInt;
			public static string Release => Stubs.DeviceProfile.Current.Release;
		}
	}

	public class Bundle : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public ICollection<string> KeySet() => values.Keys;

		public void PutString(string key, string value) => values[key] = value;

		public string GetString(string key) => values.TryGetValue(key, out var v) ? v as string : null;

		public bool ContainsKey(string key) => values.ContainsKey(key);
	}
}
