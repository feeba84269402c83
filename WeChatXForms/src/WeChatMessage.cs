/*
 * Plain mutable holder for a shared message's title, description, thumbnail and timeline flag.
 */
using Xamarin.Forms;

namespace WeChatXForms
{
    public class WeChatMessage
    {
        public string Title { get; set; }
        public string Description { get; set; }
        public ImageSource Thumbnail { get; set; }
        public bool IsTimeline { get; set; }
    } 
}
