// Stand-in for Exx.Services.Platform.IPlatformRelated and its Android implementation
// (Exx.Services.Droid), registered with DependencyService: the screen size in Forms units from the
// activity's display, and the add-to-cart screenshot animation, written to the device log.
using Xamarin.Forms;

[assembly: Dependency(typeof(Exx.Services.Droid.PlatformRelated))]

namespace Exx.Services.Platform
{
	public interface IPlatformRelated
	{
		Size ScreenSize { get; }
		void AnimateScreenshot(object view = null);
	}
}

namespace Exx.Services.Droid
{
	public class PlatformRelated : Platform.IPlatformRelated
	{
		public Size ScreenSize
		{
			get
			{
				var metrics = Services.Activity.Resources.DisplayMetrics;
				return new Size(metrics.WidthPixels / metrics.Density, metrics.HeightPixels / metrics.Density);
			}
		}

		public void AnimateScreenshot(object view = null) => Stubs.Phone.Current?.AddLog("animation: the screenshot shrinks into the cart");
	}
}
