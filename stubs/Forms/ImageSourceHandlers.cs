// Stand-in for Xamarin.Forms.Platform.Android's image-source handlers: they load the image of a
// file, stream or URI source into a Bitmap (a URI through the platform's download, which honours
// the proxy setting). A source that cannot be loaded gives null, as on Android.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;

namespace Xamarin.Forms.Platform.Android
{
	public interface IImageSourceHandler : IRegisterable
	{
		Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken));
	}

	public sealed class FileImageSourceHandler : IImageSourceHandler
	{
		public Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
		{
			var file = (imagesource as FileImageSource)?.File;
			if (string.IsNullOrEmpty(file)) return Task.FromResult<Bitmap>(null);
			var path = File.Exists(file) ? file : System.IO.Path.Combine(System.AppContext.BaseDirectory, file);
			return Task.FromResult(File.Exists(path) ? new Bitmap(File.ReadAllBytes(path)) : null);
		}
	}

	public sealed class StreamImagesourceHandler : IImageSourceHandler
	{
		public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
		{
			if (!(imagesource is IStreamImageSource source)) return null;
			using (var stream = await source.GetStreamAsync(cancelationToken).ConfigureAwait(false))
				return await Read(stream).ConfigureAwait(false);
		}

		internal static async Task<Bitmap> Read(Stream stream)
		{
			if (stream == null) return null;
			using (var memory = new MemoryStream())
			{
				await stream.CopyToAsync(memory).ConfigureAwait(false);
				return memory.Length == 0 ? null : new Bitmap(memory.ToArray());
			}
		}
	}

	public sealed class ImageLoaderSourceHandler : IImageSourceHandler
	{
		public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
		{
			var uri = (imagesource as UriImageSource)?.Uri;
			if (uri == null) return null;
			try
			{
				using (var stream = await Device.PlatformServices.GetStreamAsync(uri, cancelationToken).ConfigureAwait(false))
					return await StreamImagesourceHandler.Read(stream).ConfigureAwait(false);
			}
			catch (System.Net.Http.HttpRequestException)
			{
				return null;
			}
		}
	}
}
