/*
 * Shows raw image bytes as a page: the constructor turns them into an Image and fits it whole
 * within the page, while a static helper decodes the same bytes into an Android Bitmap.
 */
using Android.Graphics;
using System.IO;
using Xamarin.Forms;

namespace Tortarex
{
    public class page_ImageZoomViewer : ContentPage
    {

        protected override void OnAppearing()
        {
            base.OnAppearing();
            
        }

        public static Bitmap bytesToBitmap(byte[] imageBytes)
        {
            return BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
        }
        public static Image bytesToImage(byte[] imageBytes)
        {
           Image image = new Image();
             // The lambda opens a fresh MemoryStream over the bytes on each call, so the image can
             // be read again.
             image.Source = ImageSource.FromStream(() => new MemoryStream(imageBytes));
            return image;
        }
        public page_ImageZoomViewer(byte[] bbImageData)
        {
            var image = bytesToImage(bbImageData);
            image.Aspect = Aspect.AspectFit;
            Content = image;
        }

        public static Layout getLayout( MenuDataItem mnuItem,bool renewApp)
        {
            return new StackLayout();
        }
    }
}
