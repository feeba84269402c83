using System;
using Android.App;
using Com.Alipay.Security.Mobile.Module.Deviceinfo;
using Stubs;
using Xunit;

namespace Tests.ComAlipay
{
	// Alipay's device information (ComAlipay) read as a library user reads it: through the bindings, over
	// JNI, from the Java side, which answers with the phone's values.
	public class DeviceInfoBindingTests : IDisposable
	{
		readonly DeviceProfile saved = DeviceProfile.Current;

		public void Dispose() => DeviceProfile.Current = saved;

		[Fact]
		public void EachClassGivesTheDeviceProfilesValues()
		{
			DeviceProfile.Current = new DeviceProfile { Imei = "861234567890123", WidthPixels = 720, Model = "Test Model", Latitude = 31.2304 };
			var context = new Application();

			Assert.Equal("861234567890123", DeviceInfo.Instance.GetIMEI(context));
			Assert.Equal("720", DeviceInfo.Instance.GetScreenWidth(context));
			Assert.Equal("Test Model", EnvironmentInfo.Instance.ProductModel);
			Assert.Equal("31.2304", LocationInfo.GetLocationInfo(context).Latitude);
		}
	}
}
