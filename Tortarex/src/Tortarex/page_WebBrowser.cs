/*
 * Shows either a remote URL or an inline HTML string in a full-screen WebView, with a loading
 * spinner and label under it and a hidden Refresh button that appears when loading fails. The
 * constructor always calls getLayout, which creates the WebView, spinner, label and button fields,
 * so they exist before OnAppearing uses them. In the two master-detail startup layouts the page
 * hides the Android title bar and may add its own close strip; other layouts keep the title bar.
 * The content is assigned only on the first OnAppearing, and every navigation is passed to the
 * inherited page_UrlComm_LinkClicked handler.
 */
using System;

using Xamarin.Forms;

namespace Tortarex
{
    public class page_WebBrowser : page_UrlComm
    {
        /// <summary>
        /// Cleared on the first OnAppearing so the source is set only once and later reappearances
        /// keep whatever page the user reached.
        /// </summary>
        bool IsFirstTime = true;
        /// <summary>
        /// Decided by the constructor from the startup layout and read by OnAppearing to show or
        /// hide the title bar.
        /// </summary>
        bool m_HasNavigationBar = true;
        /// <summary>
        /// These four controls are created in getLayout and shared by the Navigated, Refresh and
        /// OnAppearing handlers to switch between loading, shown and failed states.
        /// </summary>
        Button btnReload;
        WebView wv;
        ActivityIndicator activitySpinner;
        Label lbl;
        /// <summary>
        /// Holds a URL or raw HTML depending on m_sType; when it stays empty nothing is loaded, so
        /// the WebView stays hidden and the spinner keeps running.
        /// </summary>
        String m_Data = "";
        /// <summary>
        /// showCloseButton only matters in the master-detail layouts; otherwise the page relies on
        /// the normal title bar.
        /// </summary>
        public page_WebBrowser(String strData, sourceType sType, bool showCloseButton)
        {
            m_Data = strData;
            m_sType = sType;
            m_ShowCloseButton = showCloseButton;
            Padding = new Thickness(0, 0, 0, 0);
            // Both master-detail layouts hide the title bar, so the page builds its own close
            // strip to let the user leave a modal presentation.
            if (GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetail || GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetailJSon)
            {
                m_HasNavigationBar = false;
                // Blank 20-unit spacer placed above the close strip.
                Label barUp = new Label() { HeightRequest = 20 };

                StackLayout sLayout = new StackLayout()
                {
                    Padding = 0,
                    Spacing = 0,
                    WidthRequest = GlobalVar.screenWidth,
                    HeightRequest = 28,
                    Orientation = StackOrientation.Horizontal,
                };
                Image img = new Image()
                {
                    Source = "close.png",
                    HeightRequest = 26,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                };
                // Create and initialize a TapGestureRecognizer.
                var tapGesture = new TapGestureRecognizer();
                // Pops one modal page whenever the modal stack holds at least one page; with an
                // empty modal stack the tap does nothing.
                tapGesture.Tapped += async (s, e) =>
                {
                    if (Navigation.ModalStack.Count >= 2)
                    {
                        await Navigation.PopModalAsync();
                    }
                    else if (this.Navigation.ModalStack.Count == 1)
                    {
                        await Navigation.PopModalAsync();
                    }
                };
                // The same recognizer is attached to the icon and the text, so tapping either one
                // closes the page.
                img.GestureRecognizers.Add(tapGesture);
                Label lblPopup = new Label()
                {
                    Text = TallaRia.Extension.t("close"),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                };
                lblPopup.GestureRecognizers.Add(tapGesture);
                sLayout.Children.Add(img);
                sLayout.Children.Add(lblPopup);
                // Wraps the close strip in a 29-unit band, one taller than the strip, whose
                // background comes from a fixed hex color code.
                StackLayout sLayoutBar = new StackLayout()
                {
                    Padding = 0,
                    Spacing = 0,
                    WidthRequest = GlobalVar.screenWidth,
                    HeightRequest = 29,
                    BackgroundColor = GlobalFunc.HexColorCode2Color("80808030"),
                };
                sLayoutBar.Children.Add(sLayout);

                // With the close button the order is spacer, close strip, then content; without it
                // only the content is shown, but the title bar is still hidden.
                if (m_ShowCloseButton)
                {
                    StackLayout sLayout1 = new StackLayout()
                    {
                        Spacing = 0,
                    };
                    sLayout1.Children.Add(barUp);
                    sLayout1.Children.Add(sLayoutBar);
                    sLayout1.Children.Add(getLayout());
                    this.Content = sLayout1;
                }
                else
                {
                    StackLayout sLayout2 = new StackLayout()
                    {
                        Spacing = 0,
                    };
                    sLayout2.Children.Add(getLayout());
                    this.Content = sLayout2;
                }
            }
            else
            {
                // Outside the master-detail layouts the normal title bar is kept and the content
                // is used directly, with no close strip.
                m_HasNavigationBar = true;
                this.Content = getLayout();
            }
        }
        /// <summary>
        /// HTML takes the implicit value 2 after URL = 1.
        /// </summary>
        public enum sourceType
        {
            URL = 1,
            HTML
        }
        sourceType m_sType;
        bool m_ShowCloseButton;
        /// <summary>
        /// Puts the title bar back to the state recorded in GlobalVar.previousTitleBarExisting and
        /// mirrors that state in IsCurrentTitleBarExisting, undoing what OnAppearing set.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (GlobalVar.previousTitleBarExisting == true)
            {
                Xamarin.Forms.Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Default);
                GlobalVar.IsCurrentTitleBarExisting = true;
            }
            else
            {
                Xamarin.Forms.Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
                GlobalVar.IsCurrentTitleBarExisting = false;
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Applies the constructor's title-bar decision every time the page appears and records
            // it globally.
            if (m_HasNavigationBar)
            {
                Xamarin.Forms.Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Default);
                GlobalVar.IsCurrentTitleBarExisting = true;
            }
            else
            {
                Xamarin.Forms.Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
                GlobalVar.IsCurrentTitleBarExisting = false;
            }
            if (IsFirstTime)
            {
                IsFirstTime = false;
                if (string.IsNullOrEmpty(m_Data) == false)
                {
                    try
                    {
                        // A string assigned to Source converts implicitly to a URL source; any
                        // other type is wrapped as inline HTML.
                        if (m_sType == sourceType.URL)
                        {
                            wv.Source = m_Data;
                        }
                        else
                        {
                            HtmlWebViewSource html = new HtmlWebViewSource();
                            html.Html = m_Data;
                            wv.Source = html;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Only exceptions thrown while setting the source land here; navigation
                        // failures reported later arrive through the Navigated handler instead.
                        lbl.IsVisible = false;
                        activitySpinner.IsVisible = false;
                        btnReload.IsVisible = true;
                        GlobalFunc.DisplayMessage("Sorry!!!", exc.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Builds an AbsoluteLayout that stacks the spinner, label, Refresh button and WebView, in
        /// that order, and assigns them to the page's fields; the WebView, added last, draws over
        /// the others once it becomes visible.
        /// </summary>
        public Layout getLayout()
        {
            AbsoluteLayout layoutOuter = new AbsoluteLayout()
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
            };
            activitySpinner = new ActivityIndicator
            {
                IsRunning = true,
                Scale = 1.2,
                WidthRequest = 50,
                HeightRequest = 50,
            };
            // Centers the spinner horizontally and places it a third of the way down: with a 360
            // by 640 screen, x = (360 - 50) / 2 = 155 and y = (640 - 50) / 3 ≈ 196.7.
            AbsoluteLayout.SetLayoutBounds(activitySpinner, new Rectangle((GlobalVar.screenWidth - activitySpinner.WidthRequest) / 2, (GlobalVar.screenHeight - activitySpinner.HeightRequest) / 3, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            layoutOuter.Children.Add(activitySpinner);
            lbl = new Label()
            {
                Text = GlobalVar.StartUp.loadingText,
                WidthRequest = GlobalVar.screenWidth,
                XAlign = TextAlignment.Center,
            };
            // The label spans the full width and sits 20 units above the spinner's top, about
            // 176.7 with the numbers above.
            AbsoluteLayout.SetLayoutBounds(lbl, new Rectangle(0, (GlobalVar.screenHeight - activitySpinner.HeightRequest) / 3 - 20, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            layoutOuter.Children.Add(lbl);
            StackLayout sLayoutBtn = new StackLayout()
            {
                Spacing = 2,
            };
            // The Refresh button stack is pinned to the top-left corner.
            AbsoluteLayout.SetLayoutBounds(sLayoutBtn, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            layoutOuter.Children.Add(sLayoutBtn);
            btnReload = new Button()
            {
                Text = "Refresh",
                IsVisible = false,
            };
            // Refresh shows the progress state again and retries. For a URL it first downloads the
            // page with WebClient and blocks until that finishes or fails, so an unreachable
            // address throws into the catch before the WebView is pointed at it; the downloaded
            // text itself is not used.
            btnReload.Clicked += (object sender, EventArgs e) =>
            {
                lbl.IsVisible = true;
                activitySpinner.IsVisible = true;
                btnReload.IsVisible = false;
                try
                {
                    if (m_sType == sourceType.URL)
                    {
                        using System.Net.WebClient webclient = new System.Net.WebClient();
                        webclient.DownloadString(m_Data);
                        webclient.Dispose();
                        wv.Source = m_Data;
                    }
                    else
                    {
                        HtmlWebViewSource html = new HtmlWebViewSource();
                        html.Html = m_Data;
                        wv.Source = html;
                    }
                }
                catch (Exception exc)
                {
                    lbl.IsVisible = false;
                    activitySpinner.IsVisible = false;
                    btnReload.IsVisible = true;
                    GlobalFunc.DisplayMessage("Sorry!!!", exc.Message);
                }
            };
            sLayoutBtn.Children.Add(btnReload);
            // Starts hidden at full screen size at the top-left, and becomes visible only after a
            // navigation that does not fail.
            wv = new WebView();
            wv.IsVisible = false;
            wv.WidthRequest = GlobalVar.screenWidth;
            wv.HeightRequest = GlobalVar.screenHeight;

            // Any result other than Failure shows the WebView; the spinner and label are not
            // hidden and simply sit beneath it.
            wv.Navigated += (sender, e) =>
            {
                if (e.Result == WebNavigationResult.Failure)
                {
                    lbl.IsVisible = false;
                    activitySpinner.IsVisible = false;
                    wv.IsVisible = false;
                    btnReload.IsVisible = true;
                    GlobalFunc.DisplayMessage("Sorry!!!", "Please try again later.");
                }
                else
                {
                    wv.IsVisible = true;
                }
            };
            // Each navigation attempt is handed to the inherited link handler.
            wv.Navigating += page_UrlComm_LinkClicked;
            AbsoluteLayout.SetLayoutBounds(wv, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            layoutOuter.Children.Add(wv);
            // Start options let the outer stack size itself to the absolute layout; its background
            // comes from the startup alphaBgColor.
            StackLayout parentLayout = new StackLayout()
            {
                BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                Orientation = StackOrientation.Vertical
            };
            parentLayout.Children.Add(layoutOuter);
            return parentLayout;
        }
    }
}
