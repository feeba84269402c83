/*
 * Implements an Android web login that ends when the browser reaches a configured success address.
 * myLoginWebView carries the start URL, exit mode and navigation to a custom renderer. On Android,
 * myLoginWebViewClient shows the native view after each load. When a loaded URL matches
 * GlobalVar.StartUp.LoginSuccessURL, it copies the guidmmss query value into GlobalVar.GUIDMMSS,
 * then refreshes the layout or pops the modal page. page_Login does the same with a plain Forms
 * WebView and its Navigated event. For one-time SMS activation it also saves the token encrypted,
 * which page_StartUp reads on the next start.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using ModernHttpClient;


using System.Runtime.Serialization.Json;


namespace Tortarex
{
	/// <summary>
	/// Forms element read by myLoginWebViewRenderer, which loads strURL and passes the element on
	/// to myLoginWebViewClient.
	/// </summary>
	public class myLoginWebView : WebView
	{
		/// <summary>
		/// Checked after a successful login: RefreshLayout calls GlobalFunc.refreshLayout, and any
		/// other value pops the modal page.
		/// </summary>
		public enum enum_ExitMode
		{
			RefreshLayout = 1,
			PopModal = 2,
		};

		/// <summary>
		/// Base login address; the renderer appends device and user query parameters before loading
		/// it.
		/// </summary>
		public string strURL;
		public string strSuccessURL;
		public enum_ExitMode exitMode;
		/// <summary>
		/// Used by the client to pop the modal page when exitMode is not RefreshLayout.
		/// </summary>
		public INavigation Navi;

	}

	public class myLoginWebViewClient: global::Android.Webkit.WebViewClient
	{
		global::Android.Webkit.WebView m_webView;
		myLoginWebView m_loginWebView;
		bool shouldOverride = false;

		public myLoginWebViewClient (global::Android.Webkit.WebView webView, myLoginWebView loginWebView) 
		{
			m_webView = webView;
			m_loginWebView = loginWebView;
		}

		public override bool ShouldOverrideUrlLoading (global::Android.Webkit.WebView view, string url)
		{
			shouldOverride = url.StartsWith ("https://");
			if (shouldOverride) {
				view.LoadUrl (url);
			}
			return shouldOverride;
		}

		public override void OnPageStarted (global::Android.Webkit.WebView view, string url, global::Android.Graphics.Bitmap favicon)
		{
			base.OnPageStarted (view, url, favicon);
		}

		public override void OnPageFinished (global::Android.Webkit.WebView view, string url) 
		{
			base.OnPageFinished(view, url);

			// The renderer creates this view invisible, so it first appears once a page has
			// finished loading.
			m_webView.Visibility = global::Android.Views.ViewStates.Visible;

			if (IsLoginSuccessUrl (url, GlobalVar.StartUp.LoginSuccessURL)) {
				string[] strArrLinks = url.Split ('&');
				foreach(string strArrLink in strArrLinks)
				{
					if (strArrLink.ToLower ().IndexOf ("guidmmss") >= 0) {
						string[] strGUIDs = strArrLink.Split ('=');
						if (strGUIDs.Length != 2)
							break;
						GlobalVar.GUIDMMSS = strGUIDs [1];
						break;
					}
				}


				if (m_loginWebView.exitMode == myLoginWebView.enum_ExitMode.RefreshLayout) {
					GlobalFunc.refreshLayout ();
				} else {
					m_loginWebView.Navi.PopModalAsync ();
				}
			}
		}

		private static bool IsLoginSuccessUrl (string url, string successUrl)
		{
			Uri successUri;
			if (Uri.TryCreate (successUrl, UriKind.Absolute, out successUri))
				return url.StartsWith (successUrl, StringComparison.OrdinalIgnoreCase);
			return !string.IsNullOrEmpty (successUrl) && url.ToLower ().IndexOf (successUrl.ToLower ()) >= 0;
		}
	}


	/// <summary>
	/// Shows a spinner and a loading label under a hidden WebView. After a successful navigation,
	/// it reveals the WebView and finishes the login like myLoginWebViewClient.
	/// </summary>
	public class page_Login: page_UrlComm
	{
		/// <summary>
		/// Set by the caller before the page is shown; page_StartUp uses RefreshLayout.
		/// </summary>
		public myLoginWebView.enum_ExitMode ExitMode;

		/// <summary>
		/// The whole layout is rebuilt on every appearance, so the login URL is loaded again each
		/// time.
		/// </summary>
		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			try {
				AbsoluteLayout abLayout = new AbsoluteLayout () {
					VerticalOptions = LayoutOptions.FillAndExpand
				};

				//Activity interface
				ActivityIndicator actInd = new ActivityIndicator () {
					IsRunning = true, Scale = 1.2,
					WidthRequest = 50, HeightRequest = 50
				};
				// Centres the 50x50 spinner horizontally and places it a third of the way down the
				// remaining height. For example, a 640-high screen gives y = (640 - 50) / 3 ≈
				// 196.7.
				AbsoluteLayout.SetLayoutBounds (actInd, new Rectangle (
					(GlobalVar.screenWidth - actInd.WidthRequest) / 2,
					(GlobalVar.screenHeight - actInd.HeightRequest) / 3,
					AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
				abLayout.Children.Add (actInd);

				Label lblLoading = new Label () {
					Text = GlobalVar.StartUp.loadingText,
					WidthRequest = GlobalVar.screenWidth,
					XAlign = TextAlignment.Center
				};
				// The full-width label sits 20 units above the spinner.
				AbsoluteLayout.SetLayoutBounds (lblLoading, new Rectangle (
					0,
					(GlobalVar.screenHeight - actInd.HeightRequest) / 3 - 20,
					AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
				abLayout.Children.Add (lblLoading);

				//WebView
				WebView wv = new WebView ();
				wv.WidthRequest = GlobalVar.screenWidth;
				wv.HeightRequest = GlobalVar.screenHeight;
				wv.Navigating += new EventHandler<WebNavigatingEventArgs> (page_UrlComm_LinkClicked);
				// The WebView stays hidden until a navigation completes, so the spinner and label
				// show meanwhile.
				wv.IsVisible = false;
				wv.Navigated += delegate(object sender, WebNavigatedEventArgs e) {
					// A failed navigation shows a message and closes the page without checking for
					// success.
					if (e.Result == WebNavigationResult.Failure) {
						GlobalFunc.DisplayMessage("Sorry!!!", "Please try again later.");
						Navigation.PopModalAsync ();
						return;
					}
					wv.IsVisible = true;
					string strURL = e.Url;
					if(GlobalVar.StartUp.LoginSuccessURL == null)
						GlobalVar.StartUp.LoginSuccessURL = "";
					if (IsLoginSuccessUrl (strURL, GlobalVar.StartUp.LoginSuccessURL)) {
						string[] strArrLinks = strURL.Split ('&');
						foreach (string strArrLink in strArrLinks) {
							if (strArrLink.ToLower ().IndexOf ("guidmmss") >= 0) {
								string strArrLink1 = strArrLink;
								// A trailing "#_=_" would make "guidmmss=abc#_=_" split into three
								// parts, so the length check would stop without storing the token.
								if(strArrLink1.EndsWith("#_=_"))
								{
									strArrLink1 = strArrLink1.Replace("#_=_", "");
								}
								string[] strGUIDs = strArrLink1.Split ('=');
								if (strGUIDs.Length != 2)
									break;
								GlobalVar.GUIDMMSS = strGUIDs [1];
								break;
							}
						}
						// the one-time activation is kept for the next start (page_StartUp), until logout deletes it
						if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.OneTimeSMSActivation)
							System.IO.File.WriteAllText (System.IO.Path.Combine (GlobalVar.documentsPath, "appOneTimeGUID.txt"), myEncryption.StringCipher.Encrypt (GlobalVar.GUIDMMSS + "|", GlobalVar.enc_Passw));

						if (ExitMode == myLoginWebView.enum_ExitMode.RefreshLayout) {
							GlobalFunc.refreshLayout ();
						} else {
							Navigation.PopModalAsync ();
						}
					}
				};

				string strURL = GlobalVar.StartUp.LoginURL;

				// With no login URL, Source stays unset and only the spinner and label remain.
				if (!string.IsNullOrEmpty(strURL)) {
					if (strURL.IndexOf ("?") >= 0) {
						strURL += "&";
					}
					else {
						strURL += "?";
					}
					strURL += "did=" + Uri.EscapeDataString(GlobalVar.deviceId) + "&sw=" + GlobalVar.screenWidth + "&sh=" + GlobalVar.screenHeight + "&di=" + Uri.EscapeDataString(GlobalVar.DeviceUserInterface) + "&ost=" + Uri.EscapeDataString(GlobalVar.OSType) + "&osv=" + Uri.EscapeDataString(GlobalVar.OSVersion) + "&mn=" + Uri.EscapeDataString(GlobalVar.strMobileNo) + "&em=" + Uri.EscapeDataString(GlobalVar.strEmail) + "&cn=" + Uri.EscapeDataString(GlobalVar.strCustName) + "&aid=" + GlobalVar.APPID;
					wv.Source = strURL;
				}

				AbsoluteLayout.SetLayoutBounds (wv, new Rectangle (0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
				abLayout.Children.Add (wv);


				StackLayout sl = new StackLayout () {
					BackgroundColor = GlobalFunc.HexColorCode2Color (GlobalVar.StartUp.alphaBgColor),
					Spacing = 0,
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.Start,
					Orientation = StackOrientation.Vertical
				};
				sl.Children.Add (abLayout);

				Content = sl;
			}
			catch (Exception ex) {
				// If building the layout throws, a message is shown and the previous Content is
				// kept.
				GlobalFunc.DisplayMessage ("Login", ex.Message);
			}
		}

		/// <summary>
		/// Uses the same matching rule as myLoginWebViewClient.IsLoginSuccessUrl.
		/// </summary>
		private static bool IsLoginSuccessUrl (string url, string successUrl)
		{
			Uri successUri;
			if (Uri.TryCreate (successUrl, UriKind.Absolute, out successUri))
				return url.StartsWith (successUrl, StringComparison.OrdinalIgnoreCase);
			return !string.IsNullOrEmpty (successUrl) && url.ToLower ().IndexOf (successUrl.ToLower ()) >= 0;
		}

	}
}
