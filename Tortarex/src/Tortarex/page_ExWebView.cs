/*
 * Loads a menu item's web address into a WebView, adding device and customer details as query
 * parameters. The constructor builds the layout. The first OnAppearing may log in, builds the URL,
 * keeps it in m_strUrl and sets it as the source. A spinner and loading text show until Navigated
 * fires. A failure reveals Refresh and Close. Navigating requests go to the inherited
 * page_UrlComm_LinkClicked.
 */
using System;
using System.Net;
using Xamarin.Forms;

namespace Tortarex
{
	public class page_ExWebView: page_Master
	{
		Button btnReload, btnClose;
		string m_strUrl;
		WebView wv;
		MenuDataItem m_MnuItem;
		private Boolean IsFirstTime = true;
		ActivityIndicator activitySpinner;
		Label lbl;
		protected override void OnAppearing()
		{
			base.OnAppearing();

			// The URL is built only once, so returning to this page does not reload it.
			if (IsFirstTime)
			{
				IsFirstTime = false;

				if (m_MnuItem.loginRequired == true)
				{
					String errMsg = "";
					// Login is tried only when startup does not already require it and no GUIDMMSS
					// is held. A failed login only shows a message, and loading continues anyway.
					if (GlobalVar.StartUp.LoginNeeded == false && String.IsNullOrEmpty(GlobalVar.GUIDMMSS))
						if (GlobalFunc.performLogin(out errMsg) == false)
							GlobalFunc.DisplayMessage("Login", errMsg);
				}

				String url = m_MnuItem.url;
				// With no URL nothing loads, m_strUrl stays null, and the spinner and text stay on
				// screen.
				if (!String.IsNullOrEmpty(url))
				{
					// Joins with & if the URL already has a query, otherwise with ?. For example,
					// "menu.aspx?id=5" becomes "menu.aspx?id=5&did=…". Text values are escaped and
					// screen sizes are not. A null text value throws here, before the try.
					if (url.IndexOf("?") >= 0)
						url = url + "&";
					else
						url = url + "?";

					url = url
							+ "did=" + Uri.EscapeDataString(GlobalVar.deviceId)
							+ "&sw=" + GlobalVar.screenWidth
							+ "&sh=" + GlobalVar.screenHeight
							+ "&di=" + Uri.EscapeDataString(GlobalVar.DeviceUserInterface)
							+ "&ost=" + Uri.EscapeDataString(GlobalVar.OSType)
							+ "&osv=" + Uri.EscapeDataString(GlobalVar.OSVersion)
							+ "&mn=" + Uri.EscapeDataString(GlobalVar.strMobileNo)
							+ "&em=" + Uri.EscapeDataString(GlobalVar.strEmail)
							+ "&cn=" + Uri.EscapeDataString(GlobalVar.strCustName);

					try
					{
						m_strUrl = url;
						wv.Source = url;
					}
					catch (Exception ex)
					{
						// Setting the source failed, so the loading state is swapped for the
						// Refresh and Close buttons.
						lbl.IsVisible = false;
						activitySpinner.IsVisible = false;
						btnReload.IsVisible = true;
						btnClose.IsVisible = true;

						GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
						return;
					}
				}
			}
		}

		public page_ExWebView(MenuDataItem mnuItem, Boolean renewApp)
			: base(mnuItem, renewApp)
		{
			m_MnuItem = mnuItem;
			this.Padding = new Thickness(0, 0, 0, 0);
			this.Content = getLayout(mnuItem, renewApp);
		}

		public Layout getLayout(MenuDataItem mnuItem, Boolean renewApp)
		{
			AbsoluteLayout grid = new AbsoluteLayout { VerticalOptions = LayoutOptions.FillAndExpand };

			activitySpinner = new Xamarin.Forms.ActivityIndicator()
			{
				IsRunning = true,
				Scale = 1.2,
				WidthRequest = 50,
				HeightRequest = 50
			};
			// Centres the spinner horizontally, a third of the way down. On a 360x640 screen it
			// lands at x 155, y about 196.7, and the label sits 20 above it.
			AbsoluteLayout.SetLayoutBounds(activitySpinner, new Rectangle((GlobalVar.screenWidth - activitySpinner.WidthRequest) / 2, (GlobalVar.screenHeight - activitySpinner.HeightRequest) / 3, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			grid.Children.Add(activitySpinner);

			lbl = new Label { Text = mnuItem.loadingText, WidthRequest = GlobalVar.screenWidth, XAlign = TextAlignment.Center };
			AbsoluteLayout.SetLayoutBounds(lbl, new Rectangle(0, (GlobalVar.screenHeight - activitySpinner.HeightRequest) / 3 - 20, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			grid.Children.Add(lbl);
			
			var stackLayout = new StackLayout { Spacing = 2 };
			AbsoluteLayout.SetLayoutBounds(stackLayout, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			grid.Children.Add(stackLayout);

			btnReload = new Button { Text = "Refresh", IsVisible = false };
			// Shows the loading state again and fetches m_strUrl once with WebClient, discarding
			// the result, before re-setting the source. Any exception restores the buttons and
			// reports its message.
			btnReload.Clicked += (sender, e) =>
			{
				lbl.IsVisible = true;
				activitySpinner.IsVisible = true;
				btnReload.IsVisible = false;
				btnClose.IsVisible = false;
				try
				{
					using WebClient client = new WebClient();
					client.DownloadString(m_strUrl);
					client.Dispose();

					wv.Source = m_strUrl;
				}
				catch (Exception ex)
				{
					lbl.IsVisible = false;
					activitySpinner.IsVisible = false;
					btnReload.IsVisible = true;
					btnClose.IsVisible = true;

					GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
					return;
				}
			};
			stackLayout.Children.Add(btnReload);


			btnClose = new Button { Text = "Close", IsVisible = false };
			btnClose.Clicked += (sender, e) =>
			{
				Navigation.PopAsync();
				return;
			};
			stackLayout.Children.Add(btnClose);

			wv = new WebView();
			wv.IsVisible = false;
			wv.WidthRequest = mnuItem.Bounds.Width;
			wv.HeightRequest = mnuItem.Bounds.Height;
			// Failure hides the WebView and offers retry. Success only reveals the WebView, which
			// covers the spinner and label because it is added after them.
			wv.Navigated += (object sender, WebNavigatedEventArgs e) =>
			{
				if (e.Result == WebNavigationResult.Failure)
				{
					lbl.IsVisible = false;
					activitySpinner.IsVisible = false;
					wv.IsVisible = false;
					btnReload.IsVisible = true;
					btnClose.IsVisible = true;

					GlobalFunc.DisplayMessage("Sorry!!!", "Please try again later.");
				}
				else
				{
					wv.IsVisible = true;
				}
			};
			
			wv.Navigating += new EventHandler<WebNavigatingEventArgs>(page_UrlComm_LinkClicked);
			AbsoluteLayout.SetLayoutBounds(wv, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			grid.Children.Add(wv);
			
			var finalStackLayout = new StackLayout
			{
				BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
				Spacing = 0, 
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start, 
				Orientation = StackOrientation.Vertical
			};
			finalStackLayout.Children.Add(grid);
			return finalStackLayout;
		}
	}
}
