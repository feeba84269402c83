/*
 * Decodes encoded image bytes into an Android bitmap, scales it to the requested pixel size and
 * re-encodes it as JPEG at quality 100. ResizeImage only forwards to the Android version.
 */
using System.Linq;

namespace Tortarex
{
    public static class ImageResizer
    {
		public static byte[] ResizeImage(byte[] imageData, float width, float height)
		{
			return ResizeImageAndroid(imageData, width, height);
		}

		public static byte[] ResizeImageAndroid(byte[] imageData, float width, float height)
        {
            // Load the bitmap
            global::Android.Graphics.Bitmap originalImage = global::Android.Graphics.BitmapFactory.DecodeByteArray(imageData, 0, imageData.Length);

            int recHeight = originalImage.Height;
            int recWidth = originalImage.Width;

            // Width and height are scaled separately, so the aspect ratio is not kept. For
            // example, resizing 800x600 to 400x400 uses factors 0.5 and about 0.667.
            float scaleWidth = width / recWidth;
            float scaleHeight = height / recHeight;

            global::Android.Graphics.Matrix matrix = new global::Android.Graphics.Matrix();
            matrix.PostScale(scaleWidth, scaleHeight);

            global::Android.Graphics.Bitmap resizedBitmap = global::Android.Graphics.Bitmap.CreateBitmap(originalImage, 0, 0, recWidth, recHeight, matrix, false);
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                resizedBitmap.Compress(global::Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, ms);
                return ms.ToArray();
            }

        }
    }
}
