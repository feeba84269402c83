using System;
using System.Linq;
using Xamarin.Forms;

namespace Tortarex
{
    public class phImage : FFImageLoading.Forms.CachedImage
    {
        public phImage()
        {
            this.DownsampleToViewSize = true;
            this.CacheDuration = TimeSpan.FromDays(10);
            this.RetryCount = 3;
            this.TransparencyEnabled = false;

            this.LoadingPlaceholder = "phimage.png"; //make sure this is a local photo and not from a url
        }

    }
}
