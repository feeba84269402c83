// Stand-in for Xamarin.Forms.Platform.Android's WebViewRenderer and the Android web view under it:
// a Forms WebView on a shown page loads its source as on a phone. A page address is announced
// (Navigating; the app may cancel), fetched through the proxy setting with its redirects, and
// reported (Navigated: Success with the final address, or Failure); HTML with a base address is
// announced and reported at that address. A link the user follows (`link n URL`) loads the same way.
// No script runs; a page whose body's onload submits its form (an auto-posting page) has the form
// sent with its fields, as the page's script would, and the answer is loaded the same way.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Stubs;
using Xamarin.Forms;

namespace Xamarin.Forms.Platform.Android
{
	/// <summary>The base of the app's own web view renderers.</summary>
	public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
	{
		[Obsolete("This constructor is obsolete as of version 2.5. Please use WebViewRenderer(Context) instead.")]
		public WebViewRenderer() { }

		public WebViewRenderer(global::Android.Content.Context context) : base(context) { }
	}
}

namespace Stubs
{
	public sealed class WebViewLoader
	{
		static readonly ConditionalWeakTable<WebView, WebViewLoader> loaders = new ConditionalWeakTable<WebView, WebViewLoader>();
		static readonly HttpClient http = new HttpClient();

		readonly WebView web;

		WebViewLoader(WebView web)
		{
			this.web = web;
			web.PropertyChanged += SourceChanged;
			if (web.Source != null) Load(web.Source);
		}

		/// <summary>The loader of a web view that the platform shows, made once, as Android makes its native view.</summary>
		public static void Attach(WebView web) => loaders.GetValue(web, w => new WebViewLoader(w));

		public static WebViewLoader Of(WebView web) => loaders.TryGetValue(web, out var loader) ? loader : null;

		/// <summary>The HTML of the page loaded last.</summary>
		public string Html { get; private set; }

		void SourceChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == WebView.SourceProperty.PropertyName && web.Source != null) Load(web.Source);
		}

		void Load(WebViewSource source)
		{
			switch (source)
			{
				case UrlWebViewSource url:
					Follow(url.Url);
					break;
				case HtmlWebViewSource html:
					var at = string.IsNullOrEmpty(html.BaseUrl) ? "about:blank" : html.BaseUrl;
					Phone.Current.Loop.Post(() =>
					{
						var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, html, at);
						web.SendNavigating(navigating);
						if (navigating.Cancel) return;
						Html = html.Html;
						ScreenPrinter.WebLocation.AddOrUpdate(web, at);
						web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, html, at, WebNavigationResult.Success));
						SubmitOnLoad(html.Html ?? "");
					});
					break;
			}
		}

		/// <summary>The form of a page whose onload script submits it: sent to its action with its fields.</summary>
		void SubmitOnLoad(string page)
		{
			var form = Regex.Match(page, @"<form\b([^>]*)>(.*?)</form>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (!form.Success || !Regex.IsMatch(page, @"<body\b[^>]*\bonload\s*=", RegexOptions.IgnoreCase)) return;
			string Attr(string tag, string name) =>
				WebUtility.HtmlDecode(Regex.Match(tag, @"\b" + name + @"\s*=\s*""([^""]*)""", RegexOptions.IgnoreCase).Groups[1].Value);
			var fields = Regex.Matches(form.Groups[2].Value, @"<input\b[^>]*>", RegexOptions.IgnoreCase).Cast<Match>()
				.Select(i => new KeyValuePair<string, string>(Attr(i.Value, "name"), Attr(i.Value, "value"))).Where(f => f.Key != "").ToList();
			var action = Attr(form.Groups[1].Value, "action");
			if (Attr(form.Groups[1].Value, "method").ToLowerInvariant() == "post")
				Follow(action, new FormUrlEncodedContent(fields));
			else
				Follow(action + (action.Contains("?") ? "&" : "?") + new FormUrlEncodedContent(fields).ReadAsStringAsync().Result);
		}

		/// <summary>Goes to an address: Navigating, then the page is fetched (or the form posted) and Navigated reports it.</summary>
		public void Follow(string url, HttpContent form = null)
		{
			Phone.Current.Loop.Post(async () =>
			{
				var source = new UrlWebViewSource { Url = url };
				var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
				web.SendNavigating(navigating);
				if (navigating.Cancel) return;
				MainLoop.BeginExternal();
				string final, html;
				try { (final, html) = await Fetch(url, form); }
				finally { MainLoop.EndExternal(); }
				var result = html == null ? WebNavigationResult.Failure : WebNavigationResult.Success;
				if (html != null)
				{
					Html = html;
					ScreenPrinter.WebLocation.AddOrUpdate(web, final);
				}
				web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = final }, final, result));
			});
		}

		static async Task<(string, string)> Fetch(string url, HttpContent form)
		{
			try
			{
				if (!url.StartsWith("http://") && !url.StartsWith("https://")) return (url, null);
				using (var response = await (form == null ? http.GetAsync(url) : http.PostAsync(url, form)).ConfigureAwait(false))
				{
					var final = response.RequestMessage.RequestUri.OriginalString;
					if (!response.IsSuccessStatusCode) return (final, null);
					return (final, await response.Content.ReadAsStringAsync().ConfigureAwait(false));
				}
			}
			catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException || ex is UriFormatException)
			{
				return (url, null);
			}
		}
	}
}
