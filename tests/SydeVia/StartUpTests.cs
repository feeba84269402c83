using Stubs;
using Tests.Support;
using Xunit;

namespace Tests.SydeVia
{
	public class StartUpTests
	{
		[Fact]
		public void StartShowsTheMenuOfTheAppsListLayout()
		{
			using var phone = App.Install(133, out var screen);

			Assert.Contains("=== Tortarex List ===", screen);
			Assert.Contains("Layout_List", screen);
			Assert.Contains("Label \"About us\"", screen);
			Assert.Contains("Label \"Members\"", screen);
			Assert.Contains("gcm: subscribed to /topics/133", screen);
			Assert.True(System.IO.File.Exists(System.IO.Path.Combine(DeviceProfile.Current.FilesDir, "133", "flash133.png")));
			Assert.DoesNotContain("crashed", screen);
		}

		[Fact]
		public void ReloadAfterAFailedStartStartsTheApp()
		{
			Backend.Start();
			DeviceProfile.Current = new DeviceProfile { NetworkConnected = false };
			using var phone = App.Restart(new Phone(), out var screen);

			Assert.Contains("No Internet!", screen);
			Assert.Contains("[1] Button \"Reload\"", screen);
			DeviceProfile.Current.NetworkConnected = true;
			phone.Do("answer OK");
			screen = phone.Do("tap 1");
			Assert.Contains("Layout_List", screen);
		}
	}
}
