// Stand-in for Mono.Android's Android.Graphics.Bitmap: the stand-in phone decodes no pixels, so a
// bitmap keeps the encoded image as it was loaded, and Compress writes that image out unchanged.
// Its size is the one a PNG's header gives; a scaled copy (CreateBitmap with a Matrix) keeps the
// same image at the scaled size.
using System.IO;
using System.Linq;

namespace Android.Graphics
{
	public class Bitmap : Java.Lang.Object
	{
		readonly byte[] encoded;

		internal Bitmap(byte[] encoded)
		{
			this.encoded = encoded;
			if (Format(encoded) == "png" && encoded.Length >= 24)
			{
				Width = (encoded[16] << 24) | (encoded[17] << 16) | (encoded[18] << 8) | encoded[19];
				Height = (encoded[20] << 24) | (encoded[21] << 16) | (encoded[22] << 8) | encoded[23];
			}
		}

		public int Width { get; private set; }
		public int Height { get; private set; }

		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) =>
			new Bitmap(source.encoded) { Width = (int)System.Math.Round(width * m.ScaleX), Height = (int)System.Math.Round(height * m.ScaleY) };

		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			stream.Write(encoded, 0, encoded.Length);
			return true;
		}

		/// <summary>The image's format, read from its first bytes (PNG, JPEG, GIF, BMP, WebP), or null if the bytes are no image.</summary>
		internal static string Format(byte[] data)
		{
			bool Starts(params int[] magic) => data.Length >= magic.Length && magic.Select((b, i) => data[i] == b).All(x => x);
			return Starts(0x89, 0x50, 0x4E, 0x47) ? "png" : Starts(0xFF, 0xD8, 0xFF) ? "jpeg" : Starts(0x47, 0x49, 0x46) ? "gif"
				: Starts(0x42, 0x4D) ? "bmp" : Starts(0x52, 0x49, 0x46, 0x46) ? "webp" : null;
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			CompressFormat() { }

			public static CompressFormat Png { get; } = new CompressFormat();
			public static CompressFormat Jpeg { get; } = new CompressFormat();
		}
	}

	public class Matrix : Java.Lang.Object
	{
		internal float ScaleX = 1, ScaleY = 1;

		public bool PostScale(float sx, float sy)
		{
			ScaleX *= sx;
			ScaleY *= sy;
			return true;
		}
	}

	public static class BitmapFactory
	{
		/// <summary>The bitmap of the encoded image, or null when the bytes are no image, as Android answers.</summary>
		public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
		{
			var bytes = data.Skip(offset).Take(length).ToArray();
			return Bitmap.Format(bytes) == null ? null : new Bitmap(bytes);
		}
	}
}
