/*
 * Renders myLoginWebView on Android with a new native WebView that has JavaScript enabled and
 * starts invisible. The view uses myLoginWebViewClient, which shows it after loading and handles a
 * successful login. It loads the element's strURL with device, screen, OS and contact query
 * parameters appended.
 */
using System;

using Xamarin;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Webkit;

namespace Tortarex
{
	public class myLoginWebViewRenderer : WebViewRenderer 
	{

		protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e) 
		{
			base.OnElementChanged(e);

			// This renderer expects a myLoginWebView; any other WebView element fails this cast.
			var element = (myLoginWebView)e.NewElement;

			if (element != null) {

				var webView = new global::Android.Webkit.WebView(Context);
				webView.Visibility = ViewStates.Invisible;
				webView.Settings.JavaScriptEnabled = true;
				webView.SetWebViewClient (new myLoginWebViewClient (webView, element));
				var url = element.strURL;

				// With an empty strURL, the native control is still set, but nothing loads and it
				// stays invisible.
				if (!string.IsNullOrEmpty(url)) {
					if (url.IndexOf ("?") >= 0) {
						url += "&";
					}
					else {
						url += "?";
					}
					url += "did=" + Uri.EscapeDataString(GlobalVar.deviceId) + "&sw=" + GlobalVar.screenWidth + "&sh=" + GlobalVar.screenHeight + "&di=" + Uri.EscapeDataString(GlobalVar.DeviceUserInterface) + "&ost=" + Uri.EscapeDataString(GlobalVar.OSType) + "&osv=" + Uri.EscapeDataString(GlobalVar.OSVersion) + "&mn=" + Uri.EscapeDataString(GlobalVar.strMobileNo) + "&em=" + Uri.EscapeDataString(GlobalVar.strEmail) + "&cn=" + Uri.EscapeDataString(GlobalVar.strCustName) + "&aid=" + GlobalVar.APPID;
					webView.LoadUrl(url);
				}

				SetNativeControl(webView);
			}
		}			
	}
}
