/*
 * Declares an Android web-view renderer that only defers to the base renderer, and a WebView
 * subclass that adds no behavior.
 */
using TallaRia;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Platform.Android;

namespace Tortarex
{
    public class MyWebViewRenderer : WebViewRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);
        }
    }
    public class myWebView : Xamarin.Forms.WebView
    {
    }
}
