// Stand-in for Mono.Android's Android.Graphics.Bitmap: the stand-in phone decodes no pixels, so a
// bitmap keeps the encoded image as it was loaded, and Compress writes that image out unchanged.
using System.IO;

namespace Android.Graphics
{
	public class Bitmap : Java.Lang.Object
	{
		readonly byte[] encoded;

		internal Bitmap(byte[] encoded) { this.encoded = encoded; }

		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			stream.Write(encoded, 0, encoded.Length);
			return true;
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			CompressFormat() { }

			public static CompressFormat Png { get; } = new CompressFormat();
		}
	}
}
