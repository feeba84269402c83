/*
 * Shows a full-screen web view that opens a social network's share page for a given link, with a
 * spinner and loading text behind it. The constructor stores the share fields and then builds the
 * page through getLayout, which picks the share URL and two close URLs from the social type. For
 * every type except Facebook, a cancel bar sits above the web view and pushes it down. After each
 * navigation, the loaded URL is checked against the close URLs to decide whether to thank the user
 * and pop the modal page.
 */
using System;
using Xamarin.Forms;
using System.Net;
using System.Net.Http;
using Xamarin.Forms.Maps;

namespace Tortarex
{
    public class page_ShareSocialNetwork : ContentPage
    {
		public string m_ShareUrl = null;
		public string m_ShareText = null;
		public string m_ShareTitle = null;
		public string m_ShareSummary = null;
		public string m_ShareSource = null;
        /// <summary>
        /// Placeholder only; the constructor always overwrites it with the passed type.
        /// </summary>
        public SocialType m_ShareSocialType = SocialType.Facebook;

		public page_ShareSocialNetwork(SocialType shareSocialType ,string shareUrl, string shareText,string shareTitle,string shareSummary, string shareSource)
        {
            m_ShareSocialType = shareSocialType;
			m_ShareUrl = shareUrl;
			m_ShareText = shareText;
			m_ShareTitle = shareTitle;
			m_ShareSummary = shareSummary;
			m_ShareSource = shareSource;

			Padding = new Thickness(0, 0, 0, 0);

            // Must come after the field assignments, because getLayout reads those fields to build
            // the share URL.
            Content = getLayout();
        }

		public Layout getLayout()
		{
			AbsoluteLayout base_layout = new AbsoluteLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			ActivityIndicator ai = new ActivityIndicator() { IsRunning = true, Scale = 1.2, WidthRequest = 50, HeightRequest = 50 };
			// Centres the spinner horizontally and puts its top a third of the way down. For
			// example, on a 360×640 screen: x = (360-50)/2 = 155 and y = (640-50)/3 ≈ 196.7.
			AbsoluteLayout.SetLayoutBounds(ai, new Rectangle((GlobalVar.screenWidth - ai.WidthRequest) / 2, (GlobalVar.screenHeight - ai.HeightRequest) / 3, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			base_layout.Children.Add(ai);

			Label lbl = new Label{ Text = GlobalVar.StartUp.loadingText, WidthRequest = GlobalVar.screenWidth, XAlign = TextAlignment.Center };
			// The label spans the full width with centred text, and its top sits 20 units above
			// the spinner's top.
			AbsoluteLayout.SetLayoutBounds(lbl, new Rectangle(0, (GlobalVar.screenHeight - ai.HeightRequest) / 3 - 20, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			base_layout.Children.Add(lbl);

			int start_h = 0;
			// Master-detail layouts reserve 20 units at the top, so the bar and web view start
			// below them.
			if (GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetail) start_h = 20;

            bool use_close_bar = false;
			Color close_bar_color = Color.Transparent;
			string url = "";
            string closeUrl1 = "";
            string closeUrl2 = "";
            // Each type sets the share URL, with URL-encoded query values, and two URL fragments
            // that are watched after navigation.
            switch (m_ShareSocialType)
            {
                case SocialType.Facebook:
                    url = "https://www.facebook.com/sharer/sharer.php?u=" + WebUtility.UrlEncode(m_ShareUrl);
                    closeUrl1 = "https://m.facebook.com/story.php";
                    closeUrl2 = "http://lm.facebook.com/l.php";
                    break;
                case SocialType.Twitter:
					use_close_bar = true;
					close_bar_color = Color.White;
					url = "https://twitter.com/share?url=" + WebUtility.UrlEncode(m_ShareUrl) + "&text=" + WebUtility.UrlEncode(m_ShareText);
                    
					closeUrl1 = "https://twitter.com/intent/tweet/complete";
					closeUrl2 = "ShareFailedNoCloseWindow";
                    break;
                case SocialType.GooglePlus:
					use_close_bar = true;
					close_bar_color = Color.White;
                    url = "https://plus.google.com/share?url=" + WebUtility.UrlEncode(m_ShareUrl);
                    closeUrl1 = "ShareSuccessNoCloseWindow";
					closeUrl2 = "ShareFailedNoCloseWindow";
                    break;
                case SocialType.LinkedIn:
					use_close_bar = true;
					close_bar_color = Color.White;
					url = "https://www.linkedin.com/shareArticle?mini=true&url=" + WebUtility.UrlEncode(m_ShareUrl) + "&title=" + WebUtility.UrlEncode(m_ShareTitle) + "&summary=" + WebUtility.UrlEncode(m_ShareSummary) + "&source=" + WebUtility.UrlEncode(m_ShareSource);
                    closeUrl1 = "ShareSuccessNoCloseWindow";
					closeUrl2 = "ShareFailedNoCloseWindow";
                    break;
                // Unknown types only show a message; url stays empty and is still assigned to the
                // web view below.
                default:
                    GlobalFunc.DisplayMessage("Share", "Sorry, this sharing type is not supported. Please update your app");
                    break;
            }

            // Only Twitter, GooglePlus and LinkedIn set this flag, so Facebook pages get no cancel
            // bar.
            if (use_close_bar)
            {
				StackLayout closeButtonLayout = new StackLayout
				{
					Padding = 0,
					Spacing = 0,
					WidthRequest = GlobalVar.screenWidth,
					HeightRequest = 28,
					BackgroundColor = close_bar_color,
					Orientation = StackOrientation.Horizontal
				};

				Image close_img = new Image{
					Source = "close.png",
					HeightRequest = 26,
					VerticalOptions = LayoutOptions.CenterAndExpand,
				};

				// A single recognizer is shared by the image and the label. It pops a modal page
				// if one is on the modal stack; otherwise it pops the regular navigation stack.
				var tap_gesture = new TapGestureRecognizer();
				tap_gesture.Tapped += async (object sender, EventArgs e) =>
				{
					if (Navigation.ModalStack.Count >= 1) {
						await Navigation.PopModalAsync();
					} else {
					await Navigation.PopAsync();
				}
				};
				close_img.GestureRecognizers.Add(tap_gesture);

				Label close_lbl = new Label{
					Text = "cancel",
					VerticalOptions = LayoutOptions.CenterAndExpand,
				};
				close_lbl.GestureRecognizers.Add(tap_gesture);

				closeButtonLayout.Children.Add(close_img);
				closeButtonLayout.Children.Add(close_lbl);

				// The outer bar is 29 tall, one unit more than the 28-tall white button row inside
				// it, and uses a translucent grey background.
				StackLayout closebar = new StackLayout
				{
					Padding = 0,
					Spacing = 0,
					WidthRequest = GlobalVar.screenWidth,
					HeightRequest = 29,
					BackgroundColor = GlobalFunc.HexColorCode2Color("80808030"),
				};
				closebar.Children.Add(closeButtonLayout);
				AbsoluteLayout.SetLayoutBounds(closebar, new Rectangle(0, start_h, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
				base_layout.Children.Add(closebar);
                // Shifts the web view below the bar. For example, master-detail plus a bar gives
                // 20 + 29 = 49.
                start_h += 29;
            }

			WebView wv = new WebView();
            wv.WidthRequest = GlobalVar.screenWidth;
			// Shrinks the web view by the top offset so it ends at the screen bottom.
			wv.HeightRequest = GlobalVar.screenHeight - start_h;
			AbsoluteLayout.SetLayoutBounds(wv, new Rectangle(0, start_h, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// Added after the spinner and label, so the web view is drawn over them once it has
			// content.
			base_layout.Children.Add(wv);

			wv.Navigating += (object sender, WebNavigatingEventArgs e) =>
			{
			};

			wv.Navigated += async (object sender, WebNavigatedEventArgs e) =>
			{
				string strURL = e.Url;
				// Matches by substring anywhere in the lowercased loaded URL. The first fragment
				// counts as a successful post and the second closes the page silently.
				if(strURL.ToLower().IndexOf(closeUrl1) >= 0)
				{    
                    GlobalFunc.DisplayMessage("Shared", "Thank you! Your message has been posted.");
					await Navigation.PopModalAsync();
				}
                else if (strURL.ToLower().IndexOf(closeUrl2) >= 0)
                {
					await Navigation.PopModalAsync();
                }
				else
				{
					wv.IsVisible = true;
				}
			};


			// Set only after both handlers are attached, so the first page load is also seen by
			// Navigated.
			wv.Source = url;

			StackLayout mainContentLayout =  new StackLayout
			{
				BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
				Spacing = 0,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Start,
				Orientation = StackOrientation.Vertical,
			};
			// The outer stack supplies the translucent background colour from the start-up
			// settings.
			mainContentLayout.Children.Add(base_layout);

			return mainContentLayout;
		}
    }
}

namespace Tortarex
{
    /// <summary>
    /// Selects which branch of getLayout builds the share URL and close fragments.
    /// </summary>
    public enum SocialType
    {
        Facebook,
        Twitter,
        GooglePlus,
        LinkedIn
    }
}
