// Stand-in for Mono.Android's Android.Webkit: a native web view with its settings and client, as
// the app's own renderers (which nothing registers) build one. LoadUrl hands the address to the
// client as a page that starts and finishes.
namespace Android.Webkit
{
	public class WebSettings : Java.Lang.Object
	{
		public bool JavaScriptEnabled { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;

		public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }

		public virtual void OnPageFinished(WebView view, string url) { }
	}

	public class WebView : Android.Views.View
	{
		WebViewClient client = new WebViewClient();

		public WebView(Android.Content.Context context) : base(context) { }

		public WebSettings Settings { get; } = new WebSettings();
		public string Url { get; private set; }

		public void SetWebViewClient(WebViewClient client) => this.client = client;

		public void LoadUrl(string url)
		{
			Url = url;
			client.OnPageStarted(this, url, null);
			client.OnPageFinished(this, url);
		}

		public override string Describe() => string.Join(", ", new[] { base.Describe(), "url " + Url }).TrimStart(',', ' ');
	}
}
