/*
 * Describes an image slider as plain data: size fields plus a list of pages, each holding an image
 * URL and a command string that OnClick passes to the page's delegate.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Tortarex
{
    public class myImageSlider:View
    {

        public float dWidth;
        public float dHeight;
        public float pcHeight;
        

        public List<myImageSliderPage> Pages = new List<myImageSliderPage>();
    }
    public class myImageSliderPage
    {

        public myImageSliderPage_OnClicked dgOnClicked;
        public string imageUrl;
        public string OnUrlComm;

        public void OnClick()
        {
            // Throws if dgOnClicked was never assigned.
            dgOnClicked(OnUrlComm);
        }
    }
}

namespace Tortarex
{
    public delegate void myImageSliderPage_OnClicked(string strCommUrl);
}
