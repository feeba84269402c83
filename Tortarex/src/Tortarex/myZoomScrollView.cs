/*
 * A scroll view that just carries the raw image bytes given to its constructor.
 */
using Xamarin.Forms;

namespace Tortarex
{
    public class myZoomScrollView : ScrollView
    {
        public byte[] bbImageData;
        public myZoomScrollView( byte[] bbImage)
        {
            bbImageData = bbImage;
        }
      
    }
}
