// Stand-in for FFImageLoading (Xamarin.FFImageLoading and .Forms): CachedImage is a plain Forms
// Image that keeps the loading settings the app gives it; the image service keeps the app's
// configuration. The stand-in phone draws no pixels, so nothing is loaded or cached here.
using System;
using Xamarin.Forms;

namespace FFImageLoading
{
	public class ImageService
	{
		public static ImageService Instance { get; } = new ImageService();

		public Config.Configuration Config { get; private set; } = new Config.Configuration();

		public void Initialize(Config.Configuration configuration) => Config = configuration;
	}
}

namespace FFImageLoading.Config
{
	public class Configuration
	{
		public bool VerboseLogging { get; set; }
		public bool VerbosePerformanceLogging { get; set; }
		public bool VerboseMemoryCacheLogging { get; set; }
		public bool VerboseLoadingCancelledLogging { get; set; }
		public Helpers.IMiniLogger Logger { get; set; }
	}
}

namespace FFImageLoading.Helpers
{
	public interface IMiniLogger
	{
		void Debug(string message);
		void Error(string errorMessage);
		void Error(string errorMessage, Exception ex);
	}
}

namespace FFImageLoading.Forms
{
	public class CachedImage : Image
	{
		public bool DownsampleToViewSize { get; set; }
		public TimeSpan? CacheDuration { get; set; }
		public int RetryCount { get; set; }
		public bool TransparencyEnabled { get; set; } = true;
		public ImageSource LoadingPlaceholder { get; set; }
	}
}

namespace FFImageLoading.Forms.Platform
{
	public static class CachedImageRenderer
	{
		// On Android this keeps the renderer from being linked away; the stand-in phone shows a
		// CachedImage as the Image it is.
		public static void Init(bool? enableFastRenderer) { }
	}
}
