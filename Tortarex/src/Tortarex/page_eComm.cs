/*
 * Renders a shopping page that a server describes. The page downloads the description, or is
 * handed one, then decrypts and deserializes it into an eCommMainPage and turns its tree of items
 * into Xamarin.Forms views, toolbar buttons and tap handlers. Init drives the flow: an optional
 * login, building the URL with device parameters, the fetch through GetBytes or GetBytesPOST, then
 * insertItems on itemStack and insertAbsoluteItems on mainBoard. The two insertItems overloads and
 * getView call each other for nested layouts, and when a tap navigates, generateQueryString walks
 * mainPage.items to collect the current control values. Cart state lives in
 * GlobalVar.clsCartManager, which many handlers read and change, and the static IsTapped flag
 * stops repeated navigation until a page of this type appears again.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Exx.Services;
using Exx.Services.CustomControls;
using Exx.Services.Platform;
using MyToolkit.Command;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Permissions;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace Tortarex
{
	/// <summary>
	/// A page type that takes its URL-command handling from page_UrlComm. The fields and helpers
	/// used here but not declared here come from that base: m_Url, m_moduleId, mainPage,
	/// progressStack, tbCart, cancellationTokenSource, progressReporter, HashQueryString and the
	/// page_UrlComm_LinkClicked family. The link handlers are what every tap, toolbar command and
	/// start-up command finally goes through.
	/// </summary>
	public class page_eComm : Tortarex.page_UrlComm
    {
        /// <summary>
        /// Holds the entry from the last SetRefEntry item that was rendered. The SetRefButton
        /// handler reads it only when the button is clicked, so the entry may come before or after
        /// the button in the item list. If the page has no such entry the field stays null and the
        /// button's click does nothing.
        /// </summary>
        ecEntry entryRefCode = null;
        /// <summary>
        /// Shared by every page_eComm instance because it is static. Most tap handlers navigate
        /// only while it is false and then set it to true, so extra taps made while the next page
        /// is opening are dropped. OnAppearing clears it whenever any page of this type is shown
        /// again, so a page that was left and returned to takes taps once more.
        /// </summary>
        static bool IsTapped = false;
        /// <summary>
        /// Every image slider that insertItems builds is recorded here. The page can then cancel
        /// their automatic page switching when it disappears and resume it when it comes back, so
        /// sliders on covered pages do not keep cycling.
        /// </summary>
        List<ShopExample.CMSImageSlideView> imgSlideViews = new List<ShopExample.CMSImageSlideView>();

        /// <summary>
        /// Builds a page that Init will fetch for itself. A non-blank postKey makes Init use
        /// GetBytesPOST with postKey and postData in place of GetBytes. This constructor does not
        /// touch the navigation bar, so it keeps whatever setting the base gives it.
        /// </summary>
        public page_eComm(String strUrl, String postKey, String postData, long moduleId)
        {
            m_Url = strUrl;
            m_moduleId = moduleId;
            m_PostKey = postKey;
            m_PostData = postData;
        }

        /// <summary>
        /// Builds a page from a URL alone. The search bar's cp branch uses it for result pages,
        /// which is why the title is fixed to Search whenever a navigation bar is shown.
        /// </summary>
        public page_eComm(String strUrl, long moduleId)
        {
            m_Url = strUrl;
            m_moduleId = moduleId;

            HasNavigationBar = true;
            refreshNavigationBar();
            if (HasNavigationBar)
            {
                this.Title = "Search";
            }
        }

        /// <summary>
        /// Builds a page from a menu entry. A null entry returns at once and leaves every field
        /// unset. A moduleId that does not parse as a long becomes 0, and a module id of 0 makes
        /// Init skip the login check entirely.
        /// </summary>
        public page_eComm(MenuDataItem mnuItem, bool renewApp)
        {
            if (mnuItem == null)
            {
                return;
            }

            m_mnuItem = mnuItem;
            m_Url = mnuItem.url;
            try
            {
                m_moduleId = long.Parse(mnuItem.moduleId);
            }
            catch
            {
                m_moduleId = 0;
            }

            HasNavigationBar = mnuItem.HasNavigationBar;
            refreshNavigationBar();
            if (HasNavigationBar)
            {
                this.Title = mnuItem.name;
            }
        }

        /// <summary>
        /// Builds a page from a description that has already been downloaded. Because mainPage is
        /// set here, Init skips the fetch and goes straight to rendering. The title bar visibility
        /// and GlobalVar.IsCurrentTitleBarExisting are set at once from hideHeader. The progress
        /// overlay is hidden right away, since there is nothing to wait for.
        /// </summary>
        public page_eComm(eCommMainPage mp, long moduleId)
        {
            mainPage = mp;
            m_moduleId = moduleId;

            HasNavigationBar = !mainPage.hideHeader;
            if (HasNavigationBar)
            {
                // SetTitleBarVisibility is a static Forms call, so it changes the title bar for
                // the app and not just this page. The GlobalVar flag records which state was
                // chosen last.
                Xamarin.Forms.Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Default);
                GlobalVar.IsCurrentTitleBarExisting = true;

                this.Title = mainPage.headerText;
            }
            else
            {
                Xamarin.Forms.Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
                GlobalVar.IsCurrentTitleBarExisting = false;
            }

            // InsertToolBarItem reads mainPage.toolbars, so it can run only after mainPage is
            // assigned. The pages that fetch their own content call it from Init once the
            // description is deserialized.
            InsertToolBarItem();

            progressStack.IsVisible = false;
        }

        /// <summary>
        /// Loads and renders the page, and is called only from the first OnAppearing. It is async
        /// void, so callers cannot await it or see its exceptions. Fetch and render errors are
        /// caught and shown through GlobalFunc.DisplayMessage, and a failed fetch sets IsError so
        /// the render step is skipped.
        /// </summary>
        public async void Init()
        {
            // The login attempt needs three things: a real module whose menu entry requires login,
            // start-up settings that do not already demand login, and no session GUID held yet.
            // performLogin comes last in the && chain, so it never runs when either earlier test
            // fails. A failed login only shows its message; loading goes on.
            if (m_moduleId > 0)
            {
                var mnuItem = GlobalFunc.getMenuDataItem(m_moduleId.ToString());
                if (mnuItem.loginRequired)
                {
                    String strError = "";
                    if (!GlobalVar.StartUp.LoginNeeded && string.IsNullOrEmpty(GlobalVar.GUIDMMSS) && !GlobalFunc.performLogin(out strError))
                    {
                        GlobalFunc.DisplayMessage("Login", strError);
                    }
                }
            }

            bool IsError = false;

            // The page fetches only when no description was passed in and a URL is known, so the
            // constructor that takes an eCommMainPage never downloads.
            if (mainPage == null && !string.IsNullOrWhiteSpace(m_Url))
            {
                try
                {
                    string strUrl = m_Url;
                    // The session GUID is joined with ? or & depending on whether the URL already
                    // has a query. For example, list.aspx becomes list.aspx?guidmmss=… while
                    // list.aspx?c=1 becomes list.aspx?c=1&guidmmss=…. Every later parameter can
                    // then safely start with &.
                    if (strUrl.IndexOf("?")>=0)
                    {
                        strUrl += "&guidmmss=" + GlobalVar.GUIDMMSS;
                    }
                    else
                    {
                        strUrl += "?guidmmss=" + GlobalVar.GUIDMMSS;
                    }
                    // Device and customer details are appended as query parameters. Text values
                    // pass through Uri.EscapeDataString, so spaces, & or = inside them cannot
                    // split the query. Screen sizes and the page's current Bounds are written as
                    // plain numbers.
                    strUrl += "&did=" + Uri.EscapeDataString(GlobalVar.deviceId) +
                        "&sw=" + GlobalVar.screenWidth +
                        "&sh=" + GlobalVar.screenHeight +
                        "&di=" + Uri.EscapeDataString(GlobalVar.DeviceUserInterface) +
                        "&ost=" + Uri.EscapeDataString(GlobalVar.OSType) +
                        "&osv=" + Uri.EscapeDataString(GlobalVar.OSVersion) +
                        "&mn=" + Uri.EscapeDataString(GlobalVar.strMobileNo) +
                        "&em=" + Uri.EscapeDataString(GlobalVar.strEmail) +
                        "&cn=" + Uri.EscapeDataString(GlobalVar.strCustName) +
                        "&bw=" + Bounds.Width +
                        "&bh=" + Bounds.Height;

                    var tasksString = new List<Task<string>>(1);
                    Task<string> task;
                    // A blank m_PostKey selects the plain download. Otherwise the key and data are
                    // sent along as a request header by GetBytesPOST.
                    if (string.IsNullOrWhiteSpace(m_PostKey))
                    {
                        task = GetBytes(strUrl, cancellationTokenSource.Token, progressReporter);
                    }
                    else
                    {
                        task = GetBytesPOST(strUrl, m_PostKey, m_PostData, cancellationTokenSource.Token, progressReporter);
                    }
                    
                    tasksString.Add(task);

                    // WhenAny over a single task just waits for that task to finish, and never
                    // throws itself. A failed download only shows up when Result is read below,
                    // wrapped in an AggregateException. It is then caught by the catch that sets
                    // IsError and shows the message.
                    var currentTask = await Task.WhenAny(tasksString);
                    tasksString.Remove(currentTask);

                    String trvStr = task.Result;

                    // The response body is cipher text, and it must be decrypted before it becomes
                    // JSON that can be parsed into eCommMainPage.
                    trvStr = myEncryption.StringCipher.Decrypt(trvStr, "");

                    mainPage = JsonConvert.DeserializeObject<eCommMainPage>(trvStr);
                    InsertToolBarItem();
                }
                catch (Exception exp)
                {
                    IsError = true;
                    GlobalFunc.DisplayMessage("Sorry!!!", exp.Message);
                }
            }

            try
            {
                // Rendering runs only if the fetch succeeded, or if no fetch was needed. The title
                // and navigation bar follow the description, then the main item tree fills
                // itemStack. Any absolutely placed items go onto mainBoard after that.
                if (!IsError)
                {
                    this.Title = mainPage.headerText;
                    HasNavigationBar = !mainPage.hideHeader;
                    refreshNavigationBar();
                    insertItems(itemStack, mainPage.items);
                    if (mainPage.AbsoluteItems != null)
                    {
                        insertAbsoluteItems(mainBoard, mainPage.AbsoluteItems);
                    }

                    // The progress overlay fades from opacity 1 to 0 over 250 ms, in 16 ms steps.
                    // When the fade ends the overlay is hidden and its opacity is set back to 1,
                    // so the next time it is shown, such as by immediateDownloadFirst, it is fully
                    // visible.
                    Animation animationProgress = new Animation((percent) =>
                    {
                        progressStack.Opacity = 1 - percent;
                    }, 0, 1);
                    progressStack.Animate("Fade", animationProgress, 16, 250, Easing.Linear,
                        (v, r) =>
                        {
                            progressStack.IsVisible = false;
                            progressStack.Opacity = 1;
                        });

                    // A description may name a command to run as soon as the page is built. It
                    // goes through the same link handler as a tap, passing a null sender.
                    if (!String.IsNullOrWhiteSpace(mainPage.startupUrlComm))
                    {
                        page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, mainPage.startupUrlComm));
                    }
                }
            }
            catch (Exception exp)
            {
                IsError = true;
                GlobalFunc.DisplayMessage("Sorry!!!", exp.Message);
            }
            GC.Collect();
        }

        /// <summary>
        /// Places each item's stack layout on the absolute layout, using gridLeft, gridTop,
        /// gridLeftSpan and gridTopSpan as x, y, width and height. With abFlag set to All these
        /// values are proportions, so (0, 1, 1, 0.1) gives a full-width strip one tenth of the
        /// height tall along the bottom. With None, no flags are set and the numbers are device
        /// units. Nested items are then rendered into that stack layout. Every item here must carry
        /// a non-null slayout.
        /// </summary>
        public void insertAbsoluteItems(AbsoluteLayout abLayout, eCommMainPageItem[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                eCommMainPageItem item = items[i];
                if (item.abFlag != AbsoluteLayoutFlags.None)
                {
                    AbsoluteLayout.SetLayoutFlags(item.slayout, item.abFlag);
                }
                AbsoluteLayout.SetLayoutBounds(item.slayout, new Rectangle(item.gridLeft, item.gridTop,
                    item.gridLeftSpan, item.gridTopSpan));
                abLayout.Children.Add(item.slayout);

                if (item.items != null)
                {
                    insertItems(item.slayout, item.items);
                }
            }
        }

        /// <summary>
        /// Slider timers stop whenever another page covers this one or this page is popped.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            disableImageSliderAutoSwitching();
        }

        void disableImageSliderAutoSwitching()
        {
            foreach (var scslideview in imgSlideViews)
            {
                scslideview.CancelAutoSwitching();
            }
        }

        void resumeImageSliderAutoSwitching()
        {
            foreach (var scslideview in imgSlideViews)
            {
                scslideview.ResumeAutoSwitching();
            }
        }

        /// <summary>
        /// Stays true until the first OnAppearing, which is the only appearance that runs Init.
        /// Later appearances only refresh what may have changed.
        /// </summary>
        bool IsFirstTime = true;
        /// <summary>
        /// On later appearances the page resumes its sliders and reads the checkout badge again
        /// from the cart manager, because another page may have changed the cart in the meantime.
        /// IsTapped is cleared on every appearance, first or not, so taps work again once the user
        /// is back.
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            IsTapped = false;

            if (!IsFirstTime)
            {
                resumeImageSliderAutoSwitching();
                // The badge is refreshed only when a checkout button exists and has a cart id
                // recorded by InsertToolBarItem.
                if (tbCart != null)
                {
                    if (!string.IsNullOrWhiteSpace(tbCart.cartId))
                    {
                        long qty = GlobalVar.clsCartManager.getQtyInCart(tbCart.cartId);
                        tbCart.Badge = (int)qty;
                    }
                }

                return;
            }
            IsFirstTime = false;

            Init();
        }

        /// <summary>
        /// Downloads a page description, sending strKey and strPostData as a request header, then
        /// decrypts and parses it. It pushes a new page_eComm built from the result, so the new
        /// page opens with its content already present. The overlay shows while it waits and is
        /// hidden on both success and failure. Errors are shown to the user and not thrown.
        /// </summary>
        async void immediateDownloadFirst(String strUrl, String strKey, String strPostData, long moduleId)
        {
            progressStack.IsVisible = true;
            progressStack.Opacity = 1;
            lblProgress.Text = "";

            try
            {
                var tasksString = new List<Task<string>>(1);
                var task = GetBytesPOST(strUrl, strKey, strPostData, cancellationTokenSource.Token, progressReporter);
                tasksString.Add(task);

                // As in Init, WhenAny over one task only waits, and a failure surfaces when Result
                // is read and lands in the catch below.
                var currentTask = await Task.WhenAny(tasksString);
                tasksString.Remove(currentTask);

                String trvStr = task.Result;

                trvStr = myEncryption.StringCipher.Decrypt(trvStr, "");

                // moduleId is passed to the new page so that its cart lookups, pay button and
                // login check use the same module as the command that opened it.
                page_eComm sv = new page_eComm(JsonConvert.DeserializeObject<eCommMainPage>(trvStr), moduleId);
                await this.Navigation.PushAsync(sv);
                progressStack.IsVisible = false;
            }
            catch (Exception exp)
            {
                progressStack.IsVisible = false;
                GlobalFunc.DisplayMessage("Sorry!!!", exp.Message);
            }
        }

        /// <summary>
        /// Adds one toolbar item for each Favorite, Checkout, Custom or SocialSharing button in
        /// mainPage.toolbars, in list order; any other type is skipped. Each command lambda
        /// captures its own tb, because a foreach variable is fresh for each iteration. mainPage
        /// must not be null. Each Checkout button is stored in tbCart, so when there are several,
        /// the last one is the one later refreshed.
        /// </summary>
        void InsertToolBarItem()
        {
            if (mainPage.toolbars != null)
            {
                foreach (CMSToolbarButton tb in mainPage.toolbars)
                {
                    if (tb.toolbarType == enum_toobarType.Favorite)
                    {
                        ToolbarItem favorite = new ToolbarItem
                        {
                            Icon = "fav.png",
                            Text = "Favorite",
                            Priority = 1,
                            Command = new Command(async () =>
                            {
                                if (!String.IsNullOrWhiteSpace(tb.OnJsonComm))
                                {
                                    // A command starting with mbzmod:lv? opens a list page, one
                                    // starting with mbzmod:cp? first downloads a page description,
                                    // and anything else goes to the link handler. The test looks
                                    // at the first 10 characters in lower case, so MBZMOD:LV?
                                    // matches too. The text after the prefix is parsed as a query
                                    // string, and its url value is URL-decoded; a missing url
                                    // gives an empty URL.
                                    if (tb.OnJsonComm.Substring(0, 10).ToLower() == "mbzmod:lv?")
                                    {
                                        Hashtable ht = HashQueryString(tb.OnJsonComm.Substring(10));
                                        string strUrl;
                                        if (ht["url"] != null)
                                        {
                                            strUrl = System.Net.WebUtility.UrlDecode(ht["url"].ToString());
                                        }
                                        else
                                        {
                                            strUrl = "";
                                        }
                                        // Favourites are kept as a cart named FAV followed by the
                                        // module id, so module 12 uses FAV12. That cart's product
                                        // list is serialized as JSON and sent to the list page
                                        // under the key prods.
                                        String strPostData = JsonConvert.SerializeObject(GlobalVar.clsCartManager.getCMSProdInfoList("FAV" + m_moduleId));
                                        page_listview thisPage = new page_listview(strUrl, "prods", strPostData, m_moduleId);
                                        await Navigation.PushAsync(thisPage);
                                    }
                                    else if (tb.OnJsonComm.Substring(0, 10).ToLower() == "mbzmod:cp?")
                                    {
                                        Hashtable ht = HashQueryString(tb.OnJsonComm.Substring(10));
                                        string strUrl;
                                        if (ht["url"] != null)
                                        {
                                            strUrl = System.Net.WebUtility.UrlDecode(ht["url"].ToString());
                                        }
                                        else
                                        {
                                            strUrl = "";
                                        }
                                        String strPostData = JsonConvert.SerializeObject(GlobalVar.clsCartManager.getCMSProdInfoList("FAV" + m_moduleId));
                                        // Unlike the lv branch, this one opens a page_eComm once
                                        // the description has downloaded, through
                                        // immediateDownloadFirst.
                                        immediateDownloadFirst(strUrl, "prods", strPostData, m_moduleId);
                                    }
                                    else
                                    {
                                        page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, tb.OnJsonComm));
                                    }
                                }
                            })
                        };
                        this.ToolbarItems.Add(favorite);
                    }
                    else if (tb.toolbarType == enum_toobarType.Checkout)
                    {
                        // 設定要顯示的 MenuItem 及相對應的功能
                        //設定 MenuItem 的 Icon 及自訂的數字
                        tbCart = new ToolbarItemWithBadge
                        {
                            Icon = "cart_icon",
                            Text = "MyCart",
                            BadgeResource = "ic_badge",
                            Priority = 2,
                            Command = new Command(() =>
                            {
                                if (!String.IsNullOrWhiteSpace(tb.OnJsonComm))
                                {
                                    if (tb.OnJsonComm.Substring(0, 10).ToLower() == "mbzmod:lv?")
                                    {
                                        Hashtable ht = HashQueryString(tb.OnJsonComm.Substring(10));
                                        string strUrl;
                                        if (ht["url"] != null)
                                        {
                                            strUrl = System.Net.WebUtility.UrlDecode(ht["url"].ToString());
                                        }
                                        else
                                        {
                                            strUrl = "";
                                        }
                                        // The cart id comes from keyData when it is given, and
                                        // otherwise from the module id. The same value names the
                                        // cart whose products are posted and becomes the module id
                                        // of the page that opens, so keyData must be a number for
                                        // long.Parse to accept it.
                                        String strCartId = "";
                                        long iCartId = 0;
                                        if (string.IsNullOrWhiteSpace(tb.keyData))
                                        {
                                            strCartId = m_moduleId.ToString();
                                            iCartId = m_moduleId;
                                        }
                                        else
                                        {
                                            strCartId = tb.keyData;
                                            iCartId = long.Parse(strCartId);
                                        }
                                        String strPostData = JsonConvert.SerializeObject(GlobalVar.clsCartManager.getCMSProdInfoList(strCartId));
                                        page_listview thisPage = new page_listview(strUrl, "prods", strPostData, iCartId);
                                        Navigation.PushAsync(thisPage);
                                    }
                                    else if (tb.OnJsonComm.Substring(0, 10).ToLower() == "mbzmod:cp?")
                                    {
                                        Hashtable ht = HashQueryString(tb.OnJsonComm.Substring(10));
                                        string strUrl;
                                        if (ht["url"] != null)
                                        {
                                            strUrl = System.Net.WebUtility.UrlDecode(ht["url"].ToString());
                                        }
                                        else
                                        {
                                            strUrl = "";
                                        }
                                        String strCartId = "";
                                        long iCartId = 0;
                                        if (string.IsNullOrWhiteSpace(tb.keyData))
                                        {
                                            strCartId = m_moduleId.ToString();
                                            iCartId = m_moduleId;
                                        }
                                        else
                                        {
                                            strCartId = tb.keyData;
                                            iCartId = long.Parse(strCartId);
                                        }
                                        String strPostData = JsonConvert.SerializeObject(GlobalVar.clsCartManager.getCMSProdInfoList(strCartId));
                                        immediateDownloadFirst(strUrl, "prods", strPostData, iCartId);
                                    }
                                    else
                                    {
                                        page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, tb.OnJsonComm));
                                    }
                                }
                            })
                        };

                        //新增 MenuItems
                        this.ToolbarItems.Add(tbCart);

                        // The badge starts at the quantity already in that cart. cartId is stored
                        // on the toolbar item so OnAppearing can read the count again later.
                        String strCartId = "";
                        if (string.IsNullOrWhiteSpace(tb.keyData))
                        {
                            strCartId = m_moduleId.ToString();
                        }
                        else
                        {
                            strCartId = tb.keyData;
                        }
                        long qty = GlobalVar.clsCartManager.getQtyInCart(strCartId);
                        tbCart.cartId = strCartId;
                        tbCart.Badge = (int)qty;
                    }
                    else if (tb.toolbarType == enum_toobarType.Custom || tb.toolbarType == enum_toobarType.SocialSharing)
                    {
                        // Custom and SocialSharing buttons share one command that passes
                        // OnJsonComm to the link handler; a blank command makes the tap do
                        // nothing. Sharing buttons differ only in swapping in a fixed icon in
                        // place of iconUrl.
                        ToolbarItem customItem = new ToolbarItem
                        {
                            Icon = tb.iconUrl,
                            Command = new Command(() =>
                            {
                                if (!String.IsNullOrWhiteSpace(tb.OnJsonComm))
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, tb.OnJsonComm));
                                }
                            })
                        };

                        if (tb.toolbarType == enum_toobarType.SocialSharing)
                        {
                            customItem.Icon = "vshare.png";
                        }
                        this.ToolbarItems.Add(customItem);
                    }                
                }
            }
        }

        /// <summary>
        /// Builds an &amp;-joined form string from the current values of the controls in an item
        /// tree, in document order and depth first. Only items with a non-blank ControlID count.
        /// Option groups give their SelectedValue; entries, labels and buttons give their Text;
        /// each value goes through WebUtility.UrlEncode. Stack layouts and scroll views add their
        /// children's pairs, while grid layouts and other types add nothing. An entry qty holding 2
        /// pcs followed by a group size set to L gives qty=2+pcs&amp;size=L, and a tree with no
        /// such controls gives an empty string.
        /// </summary>
        String generateQueryString(eCommMainPageItem[] items)
        {
            String strPostData = "";
            foreach (eCommMainPageItem item in items)
            {
                if (item.itemType == enum_itemType.GroupOptionButtons)
                {
                    if (item.groupbutton != null)
                    {
                        if (!String.IsNullOrWhiteSpace(item.ControlID))
                        {
                            // The first pair starts the string and every later one is prefixed
                            // with &, so the result never begins or ends with a separator.
                            if (String.IsNullOrWhiteSpace(strPostData))
                            {
                                strPostData = item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.groupbutton.SelectedValue);
                            }
                            else
                            {
                                strPostData += "&" + item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.groupbutton.SelectedValue);
                            }
                        }
                    }
                }
                else if (item.itemType == enum_itemType.entry)
                {
                    if (item.entry != null)
                    {
                        if (!String.IsNullOrWhiteSpace(item.ControlID))
                        {
                            if (String.IsNullOrWhiteSpace(strPostData))
                            {
                                strPostData = item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.entry.Text);
                            }
                            else
                            {
                                strPostData += "&" + item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.entry.Text);
                            }
                        }
                    }
                }
                else if (item.itemType == enum_itemType.label)
                {
                    if (item.label != null)
                    {
                        if (!String.IsNullOrWhiteSpace(item.ControlID))
                        {
                            if (String.IsNullOrWhiteSpace(strPostData))
                            {
                                strPostData = item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.label.Text);
                            }
                            else
                            {
                                strPostData += "&" + item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.label.Text);
                            }
                        }
                    }
                }
                else if (item.itemType == enum_itemType.button)
                {
                    if (item.button != null)
                    {
                        if (!String.IsNullOrWhiteSpace(item.ControlID))
                        {
                            if (String.IsNullOrWhiteSpace(strPostData))
                            {
                                strPostData = item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.button.Text);
                            }
                            else
                            {
                                strPostData += "&" + item.ControlID + "=" + System.Net.WebUtility.UrlEncode(item.button.Text);
                            }
                        }
                    }
                }
                else if (item.itemType == enum_itemType.stacklayout)
                {
                    if (item.slayout != null)
                    {
                        // A child string is joined only when it is not blank, so an empty sub-tree
                        // adds no stray &. Nested stacks and scroll views are expected to carry an
                        // items array.
                        String subStrQS = generateQueryString(item.items);
                        if (!String.IsNullOrWhiteSpace(subStrQS))
                        {
                            if (String.IsNullOrWhiteSpace(strPostData))
                            {
                                strPostData = subStrQS;
                            }
                            else
                            {
                                strPostData += "&" + subStrQS;
                            }
                        }
                    }
                }
                else if (item.itemType == enum_itemType.scrollview)
                {
                    if (item.scrollview != null)
                    {
                        String subStrQS = generateQueryString(item.items);
                        if (!String.IsNullOrWhiteSpace(subStrQS))
                        {
                            if (String.IsNullOrWhiteSpace(strPostData))
                            {
                                strPostData = subStrQS;
                            }
                            else
                            {
                                strPostData += "&" + subStrQS;
                            }
                        }
                    }
                }
            }

            return strPostData;
        }

        /// <summary>
        /// Turns one list-row item into a view for a list cell. Stack and grid layouts return their
        /// own instance after their children are rendered into it. Any other type is wrapped in a
        /// new StackLayout and rendered through the StackLayout insertItems, so every item type the
        /// main renderer knows also works in a list row. A layout item whose layout is null gives
        /// an empty StackLayout. Taps attached here do not check IsTapped.
        /// </summary>
        View getView(eCommMainPageItem item)
        {
            if (item.itemType == enum_itemType.stacklayout)
            {
                if (item.slayout != null)
                {
                    if (!string.IsNullOrWhiteSpace(item.slayout.OnUrlComm))
                    {
                        // The tap sends the whole page's form values when there are any, so
                        // tapping a row can carry what the user has typed elsewhere on the page.
                        var tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            String strPostData = generateQueryString(mainPage.items);
                            if (!String.IsNullOrWhiteSpace(strPostData))
                            {
                                page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.slayout.OnUrlComm), strPostData);
                            }
                            else
                            {
                                page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.slayout.OnUrlComm));
                            }
                        };
                        item.slayout.GestureRecognizers.Add(tap);
                    }

                    if (item.items != null)
                    {
                        insertItems(item.slayout, item.items);
                    }

                    return item.slayout;
                }
            }
            else if (item.itemType == enum_itemType.gridlayout)
            {
                if (item.gridlayout != null)
                {
                    // ColumnWidth is a comma-separated list: - means an auto column, * means one
                    // star share, and anything else is an absolute width parsed with the invariant
                    // culture. So -,*,80 gives an auto column, a column taking the remaining
                    // space, and an 80-unit column. A value that is none of these and not a number
                    // makes double.Parse throw.
                    if (!String.IsNullOrWhiteSpace(item.gridlayout.ColumnWidth))
                    {
                        foreach (String w in item.gridlayout.ColumnWidth.Split(','))
                        {
                            if (w == "-")
                            {
                                item.gridlayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                            }
                            else if (w == "*")
                            {
                                item.gridlayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                            }
                            else
                            {
                                item.gridlayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(double.Parse(w, CultureInfo.InvariantCulture), GridUnitType.Absolute) });
                            }
                        }
                    }

                    if (!String.IsNullOrWhiteSpace(item.gridlayout.OnUrlComm))
                    {
                        var tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            String strPostData = generateQueryString(mainPage.items);
                            if (!String.IsNullOrWhiteSpace(strPostData))
                            {
                                page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.gridlayout.OnUrlComm), strPostData);
                            }
                            else
                            {
                                page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.gridlayout.OnUrlComm));
                            }
                        };
                        item.gridlayout.GestureRecognizers.Add(tap);
                    }

                    if (item.items != null)
                    {
                        insertItems(item.gridlayout, item.items);
                    }

                    return item.gridlayout;
                }
            }
            else
            {
                // All other types are rendered by handing a one-item array to the StackLayout
                // overload, so the wrapper holds exactly that item's view. It fills and expands in
                // both directions, with no padding or spacing.
                StackLayout st = new StackLayout()
                {
                    Padding = 0,
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                eCommMainPageItem[] gitems = new eCommMainPageItem[1];
                gitems[0] = item;
                insertItems(st, gitems);
                return st;
            }

            return new StackLayout();
        }

        /// <summary>
        /// Renders items into a grid. Only label, image and stack layout items are placed; other
        /// types are passed over without any message. A span above 1 in either direction uses the
        /// left, right, top, bottom overload, so gridLeft 0, gridLeftSpan 2, gridTop 1, gridTopSpan
        /// 1 covers columns 0 and 1 of row 1. Spans of 0 or 1 place the view in a single cell.
        /// </summary>
        async void insertItems(ecGridLayout g, eCommMainPageItem[] items)
        {
            for (int j = 0; j < items.Length; j++)
            { 
                eCommMainPageItem item = items[j];
                if (item.itemType == enum_itemType.label)
                { // eCommMall item not support yet                
                    if (item.label != null)
                    {
                        if ((item.gridLeftSpan > 1) || (item.gridTopSpan > 1))
                        {
                            g.Children.Add(item.label, item.gridLeft, item.gridLeft + item.gridLeftSpan, item.gridTop, item.gridTop + item.gridTopSpan);
                        }
                        else
                        {
                            g.Children.Add(item.label, item.gridLeft, item.gridTop);
                        }

                        // Label taps in a grid navigate without the IsTapped guard, while the
                        // image and stack layout taps below use it.
                        if (!string.IsNullOrWhiteSpace(item.label.OnUrlComm))
                        {
                            var tap = new TapGestureRecognizer();
                            tap.Tapped += (sender, e) =>
                            {
                                String strPostData = generateQueryString(mainPage.items);
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.label.OnUrlComm), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.label.OnUrlComm));
                                }
                            };
                            item.label.GestureRecognizers.Add(tap);
                        }
                    }
                }
                else if (item.itemType == enum_itemType.image)
                {
                    if (item.image != null)
                    {
                        if ((item.gridLeftSpan > 1) || (item.gridTopSpan > 1))
                        {
                            g.Children.Add(item.image, item.gridLeft, item.gridLeft + item.gridLeftSpan, item.gridTop, item.gridTop + item.gridTopSpan);
                        }
                        else
                        {
                            g.Children.Add(item.image, item.gridLeft, item.gridTop);
                        }

                        if (!String.IsNullOrWhiteSpace(item.image.OnUrlComm))
                        {
                            TapGestureRecognizer tap = new TapGestureRecognizer();
                            tap.Tapped += (sender, e) =>
                            {
                                // The guard is checked and set only around the navigation, so a
                                // tap made while IsTapped is already true does nothing at all.
                                if (!IsTapped)
                                {
                                    String strPostData = generateQueryString(mainPage.items);
                                    if (!String.IsNullOrWhiteSpace(strPostData))
                                    {
                                        page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.image.OnUrlComm), strPostData);
                                    }
                                    else
                                    {
                                        page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.image.OnUrlComm));
                                    }

                                    IsTapped = true;
                                }
                            };
                            item.image.GestureRecognizers.Add(tap);
                        }
                    }
                }
                else if (item.itemType == enum_itemType.stacklayout)
                {
                    if (item.slayout != null)
                    {
                        if ((item.gridLeftSpan > 1) || (item.gridTopSpan > 1))
                        {
                            g.Children.Add(item.slayout, item.gridLeft, item.gridLeft + item.gridLeftSpan, item.gridTop, item.gridTop + item.gridTopSpan);
                        }
                        else
                        {
                            g.Children.Add(item.slayout, item.gridLeft, item.gridTop);
                        }

                        if (!String.IsNullOrWhiteSpace(item.slayout.OnUrlComm))
                        {
                            TapGestureRecognizer tap = new TapGestureRecognizer();
                            tap.Tapped += (sender, e) =>
                            {
                                if (!IsTapped)
                                {
                                    String strPostData = generateQueryString(mainPage.items);
                                    if (!String.IsNullOrWhiteSpace(strPostData))
                                    {
                                        page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.slayout.OnUrlComm), strPostData);
                                    }
                                    else
                                    {
                                        page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.slayout.OnUrlComm));
                                    }

                                    IsTapped = true;
                                }
                            };
                            item.slayout.GestureRecognizers.Add(tap);
                        }
                        // Children of a nested stack layout go through the StackLayout overload,
                        // so the full range of item types is available one level inside a grid.
                        if (item.items != null)
                        {
                            insertItems(item.slayout, item.items);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The main renderer. It appends each item in the list to the stack layout as the view for
        /// its itemType, wiring taps, cart actions and bindings, and recurses for nested layouts.
        /// Null items, and items whose type-specific object is null, are skipped. An unknown
        /// itemType shows an error message and rendering goes on with the next item. Order in the
        /// list is the order on screen.
        /// </summary>
        void insertItems(StackLayout st, eCommMainPageItem[] items)
        {
            for (int i = 0; i < items.Length; i++)
            {
                eCommMainPageItem item = items[i];
                if (item == null)
                {
                    continue;
                }
                if (item.itemType == enum_itemType.listview)
                {
                    if (item.listview == null)
                    {
                        continue;
                    }
                    // Each list gets its own view model, built with a factory for its row models
                    // and a service. The list, its footer, its tab bar and its search bar all talk
                    // to this one instance.
                    Func<ShopExample.Items.lvItemViewModel> createItem = () => new ShopExample.Items.lvItemViewModel();

                    var lvVModel = new ShopExample.Items.lvViewModel(createItem, new ShopExample.Items.lvItemService());
                    StackLayout stLoading = new StackLayout()
                    {
                        HeightRequest = 100,
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.Center,
                        BindingContext = lvVModel,
                        Children =  
                        {
                            new ActivityIndicator
                            {
                                IsVisible = true,
                                IsRunning = true
                            },
                            new Label
                            {
                                HorizontalTextAlignment = TextAlignment.Center,
                                Text = item.listview.footerLoadingText,
                                VerticalTextAlignment = TextAlignment.Center,
                                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
                            }
                        }
                    };

                    // The footer holds a spinner and the item's loading text. It is shown only
                    // while the view model reports IsLoading, through the binding set just below.
                    ContentView footer = new ContentView
                    {
                        Content = stLoading
                    };
                    stLoading.SetBinding(StackLayout.IsVisibleProperty, new Binding("IsLoading"));

                    // Each new cell builds its view once, from its ItemView, the first time its
                    // binding context is set. The IsDone flag stops later context changes from
                    // rebuilding or replacing that view.
                    item.listview.ItemTemplate = new DataTemplate(() =>
                    {
                        ShopExample.Items.customLvCell cell = new ShopExample.Items.customLvCell();
                        cell.BindingContextChanged += (sender, e) =>
                            {
                                if (cell.IsDone)
                                    return;
                                cell.IsDone = true;
                                cell.View = getView(cell.ItemView);
                            };
                        return cell;
                    });
                    
                    item.listview.Footer = footer;
                    item.listview.BindingContext = lvVModel;
                    // Refresh state, the refresh command, loading more at the end of the list and
                    // the item source all come from the view model through bindings, so the list
                    // itself holds no data of its own.
                    item.listview.SetBinding(ListView.IsRefreshingProperty, new Binding("IsRefreshing"));
                    item.listview.SetBinding(ListView.RefreshCommandProperty, new Binding("RefreshCommand"));
                    item.listview.SetBinding(InfiniteListView.LoadMoreCommandProperty, new Binding("LoadNextItemsCommand"));
                    // Without a first-page URL there is nothing to reload, so pull-to-refresh is
                    // turned off for the list.
                    if (string.IsNullOrWhiteSpace(item.listview.FirstPageUrl))
                    {
                        item.listview.IsPullToRefreshEnabled = false;
                    }
                    item.listview.SetBinding(ItemsView<Cell>.ItemsSourceProperty, new Binding("Items"));

                    // Only rows whose model is an lvItemViewModel react. On Android the row is
                    // deselected at once so the same row can be chosen again, and a row model with
                    // an OnUrlComm then navigates through the link handler.
                    item.listview.ItemSelected += (sender, e) =>
                    {
                        var selectedItem = e.SelectedItem as ShopExample.Items.lvItemViewModel;
                        if (selectedItem != null)
                        {
                            Device.OnPlatform(
                                Android: () => {
                                    item.listview.SelectedItem = null; // De-select the row								
                                }
                            );

                            if (!string.IsNullOrWhiteSpace(selectedItem.OnUrlComm))
                            {
                                page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, selectedItem.OnUrlComm));
                            }
                        }
                    };

                    // A list shows tabs only when TabsEnabled is true and a tabs object is
                    // present. Failing that it uses a search bar when both SearchBarEnabled and a
                    // searchbar are present, and otherwise the list is added on its own.
                    if (item.listview.TabsEnabled && item.tabs != null)
                    {
                        if (item.listview.TabsType == enum_CMSTabsType.Horizontal)
                        {
                            // Horizontal tabs sit above the list and take the full width, with a
                            // lower background colour chosen per platform.
                            ShopExample.CMSCategoryView tabBar = new ShopExample.CMSCategoryView(item.tabs, ShopExample.CMSCategoryView.enum_Orientation.Horizontal)
                            {
                                HorizontalOptions = LayoutOptions.FillAndExpand,
                                BindingContext = lvVModel,
                                LowerBackgroundColor = new OnPlatform<Color>
                                {
                                    iOS = Color.FromHex("#EEEEEE"),
                                    Android = Color.FromHex("#DDDDDD")
                                }
                            };
                            st.Children.Add(tabBar);
                            st.Children.Add(item.listview);

                            // SelectedCategory is bound two-way, so the tab set in the loop below
                            // is passed into the view model's SelectedCategory. Only the first tab
                            // marked IsSelected is used; if none is marked, nothing is selected at
                            // the start.
                            tabBar.SetBinding(ShopExample.CMSCategoryView.SelectedCategoryProperty, new Binding("SelectedCategory", BindingMode.TwoWay));
                            foreach (ecTab t in item.tabs.Tabs)
                            {
                                if (t.IsSelected)
                                {
                                    tabBar.SelectedCategory = t;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Vertical tabs sit beside the list inside a horizontal stack. The
                            // column holding them asks for a third of the screen width, while the
                            // tab bar itself asks for tabs.dWidth.
                            ShopExample.CMSCategoryView tabBar = new ShopExample.CMSCategoryView(item.tabs, ShopExample.CMSCategoryView.enum_Orientation.Vertical)
                            {
                                BindingContext = lvVModel,
                                WidthRequest = item.tabs.dWidth,
                                LowerBackgroundColor = new OnPlatform<Color>
                                {
                                    iOS = Color.FromHex("#EEEEEE"),
                                    Android = Color.FromHex("#DDDDDD")
                                }
                            };
                            st.Children.Add(new StackLayout
                            {
                                Orientation = StackOrientation.Horizontal,
                                VerticalOptions = LayoutOptions.FillAndExpand,
                                Padding = new Thickness(0),
                                Spacing = 0,
                                Children =
                                {
                                    new StackLayout
                                    {
                                        HorizontalOptions = LayoutOptions.FillAndExpand,
                                        VerticalOptions = LayoutOptions.FillAndExpand,
                                        WidthRequest = GlobalVar.screenWidth / 3,
                                        Padding = new Thickness(0),
                                        Spacing = 0,
                                        Children =
                                        {
                                            tabBar
                                        }
                                    },
                                    item.listview
                                }
                            });

                            tabBar.SetBinding(ShopExample.CMSCategoryView.SelectedCategoryProperty, new Binding("SelectedCategory", BindingMode.TwoWay));
                            foreach (ecTab t in item.tabs.Tabs)
                            {
                                if (t.IsSelected)
                                {
                                    tabBar.SelectedCategory = t;
                                    break;
                                }
                            }
                        }
                    }
                    else if (item.listview.SearchBarEnabled && item.searchbar != null)
                    {
                        // A blank search loads the first page again through RefreshCommand, and
                        // any other text runs the search command with that text. TryExecute runs a
                        // command only when it can execute at that moment.
                        item.searchbar.SearchButtonPressed += (sender, e) =>
                        {
                            string search = item.searchbar.Text;
                            if (string.IsNullOrWhiteSpace(search))
                            {
                                lvVModel.RefreshCommand.TryExecute();
                            }
                            else
                            {
                                lvVModel.SearchItemsCommand.TryExecute(search);
                            }
                        };
                        st.Children.Add(item.searchbar);
                        // The search URL goes to the view model together with the first-page and
                        // next-page URLs; the last two slots are passed empty here.
                        lvVModel.SetUrl(item.listview.FirstPageUrl, item.listview.NextPageUrl, item.searchbar.searchUrl, "", "");
                        st.Children.Add(item.listview);
                    }
                    else
                    {
                        lvVModel.SetUrl(item.listview.FirstPageUrl, item.listview.NextPageUrl, "", "", "");
                        st.Children.Add(item.listview);
                    }
                    
                    // Rows supplied in the description are added directly, and no first-page load
                    // happens. With no rows supplied, the view model loads the first page itself
                    // when a FirstPageUrl exists, and otherwise the list stays empty. The list
                    // item's items array must not be null here.
                    if (item.items.Length == 0)
                    {
                        if (string.IsNullOrWhiteSpace(item.listview.FirstPageUrl))
                        {
                            continue;
                        }
                        else
                        {
                            lvVModel.Init();
                            continue;
                        }
                    }
                    lvVModel.AddItems(item.items);
                    continue;

                }
                else if (item.itemType == enum_itemType.gridlayout)
                {
                    if (item.gridlayout == null)
                    {
                        continue;
                    }

                    // These are the same column rules as in getView. Here the grid goes straight
                    // into the stack, and its tap follows the IsTapped guard.
                    if (!String.IsNullOrWhiteSpace(item.gridlayout.ColumnWidth))
                    {
                        foreach (String w in item.gridlayout.ColumnWidth.Split(','))
                        {
                            if (w == "-")
                            {
                                item.gridlayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                            }
                            else if (w == "*")
                            {
                                item.gridlayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                            }
                            else
                            {
                                item.gridlayout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(double.Parse(w, CultureInfo.InvariantCulture), GridUnitType.Absolute) });
                            }
                        }
                    }

                    st.Children.Add(item.gridlayout);

                    if (!String.IsNullOrWhiteSpace(item.gridlayout.OnUrlComm))
                    {
                        var tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            if (!IsTapped)
                            {
                                String strPostData = generateQueryString(mainPage.items);
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.gridlayout.OnUrlComm), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.gridlayout.OnUrlComm));
                                }

                                IsTapped = true;
                            }
                        };
                        item.gridlayout.GestureRecognizers.Add(tap);
                    }

                    if (item.items != null)
                    {
                        // Grid children go through the grid overload, so only labels, images and
                        // stack layouts show inside it.
                        insertItems(item.gridlayout, item.items);
                    }
                }
                else if (item.itemType == enum_itemType.prodcat)
                {
                    if (item.prodcat == null)
                    {
                        continue;
                    }

                    // The category grid takes its background and height from the item, with zero
                    // padding and spacing so the cells touch.
                    Grid catGrid = new Grid()
                    {
                        Padding = 0,
                        ColumnSpacing = 0,
                        RowSpacing = 0,
                        BackgroundColor = GlobalFunc.HexColorCode2Color(item.prodcat.bgColor),
                        HeightRequest = item.prodcat.HeightRequest
                    };

                    int numCol = 4;
                    int numRow = 0;
                    if (item.prodcat.Images.Count % numCol == 0)
                    {
                        numRow = item.prodcat.Images.Count / numCol;
                    }
                    else
                    {
                        numRow = (item.prodcat.Images.Count - (item.prodcat.Images.Count % numCol)) / numCol;
                    }

                    int iRow = 0, iCol = 0;

                    foreach (ecProdCategoryImage catImg in item.prodcat.Images)
                    {
                        var catImage = new Image
                        {
                            Source = catImg.imgUrl
                        };
                        // Each image navigates through its own OnUrlComm without the IsTapped
                        // guard; an image with no command is not tappable.
                        if (!String.IsNullOrWhiteSpace(catImg.OnUrlComm))
                        {
                            TapGestureRecognizer tap = new TapGestureRecognizer();
                            tap.Tapped += (sender, e) =>
                            {
                                page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, catImg.OnUrlComm));
                            };
                            catImage.GestureRecognizers.Add(tap);
                        }
                        // Each cell stacks the image above a title label and a description label.
                        // Both labels truncate at the tail, so long text stays on one line in a
                        // narrow cell.
                        catGrid.Children.Add(new StackLayout
                        {
                            Spacing = 2,
                            Children =
                            {
                                catImage,
                                new Label
                                {
                                    Text = catImg.title,
                                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                                    FontSize = catImg.titleSize,
									TextColor = GlobalFunc.HexColorCode2Color(catImg.titleColor),
									LineBreakMode = LineBreakMode.TailTruncation
								},
								new Label
								{
                                    Text = catImg.description,
                                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                                    FontSize = catImg.descriptionSize,
									TextColor = GlobalFunc.HexColorCode2Color(catImg.descriptionColor),
									LineBreakMode = LineBreakMode.TailTruncation
								}
							}
						}, iCol, iRow);
                        // The column moves on after each image and wraps to the next row after
                        // column 3. Six images therefore fill (0,0) to (3,0), then (0,1) and
                        // (1,1).
                        iCol++;
                        if (iCol >= numCol)
                        {
                            iRow++;
                            iCol = 0;
                        }
                    }

                    // The grid goes under a 28-unit title label, inside a padded stack that shares
                    // the grid's background colour.
                    StackLayout stCatGrid = new StackLayout()
                    {
                        BackgroundColor = GlobalFunc.HexColorCode2Color(item.prodcat.bgColor),
                        Spacing = 2,
                        Padding = 10,
                        Children =
                        {
                            new Label
                            {
                                HorizontalOptions = LayoutOptions.Start,
                                FontSize = item.prodcat.titleSize,
                                Text = item.prodcat.title,
								TextColor = GlobalFunc.HexColorCode2Color(item.prodcat.titleColor),
								HeightRequest = 28,
								VerticalTextAlignment = TextAlignment.Center
							},
							catGrid
                        }
                    };

                    st.Children.Add(stCatGrid);
                }
                else if (item.itemType == enum_itemType.map)
                {
                    if (item.map == null)
                    {
                        continue;
                    }
                    Xamarin.Forms.Maps.Map map = new Xamarin.Forms.Maps.Map();

                    map.IsShowingUser = item.map.IsShowingUser;

                    // Size requests are applied only when they are positive, so 0 or a negative
                    // value leaves the map at its default size.
                    if (item.map.WidthRequest > 0)
                    {
                        map.WidthRequest = item.map.WidthRequest;
                    }
                    if (item.map.HeightRequest > 0)
                    {
                        map.HeightRequest = item.map.HeightRequest;
                    }
                    // The item's layout option enums map one to one onto the Xamarin.Forms
                    // LayoutOptions, for each axis in turn. A value outside these eight leaves the
                    // map's default options.
                    if (item.map.HorizontalOptions == enum_LayoutOptions.Start)
                    {
                        map.HorizontalOptions = LayoutOptions.Start;
                    }
                    else if (item.map.HorizontalOptions == enum_LayoutOptions.StartAndExpend)
                    {
                        map.HorizontalOptions = LayoutOptions.StartAndExpand;
                    }                                      
                    else if (item.map.HorizontalOptions == enum_LayoutOptions.Center)
                    {
                        map.HorizontalOptions = LayoutOptions.Center;
                    }
                    else if (item.map.HorizontalOptions == enum_LayoutOptions.CenterAndExpend)
                    {
                        map.HorizontalOptions = LayoutOptions.CenterAndExpand;
                    }
                    else if (item.map.HorizontalOptions == enum_LayoutOptions.End)
                    {
                        map.HorizontalOptions = LayoutOptions.End;
                    }
                    else if (item.map.HorizontalOptions == enum_LayoutOptions.EndAndExpend)
                    {
                        map.HorizontalOptions = LayoutOptions.EndAndExpand;
                    }
                    else if (item.map.HorizontalOptions == enum_LayoutOptions.Fill)
                    {
                        map.HorizontalOptions = LayoutOptions.Fill;
                    }
                    else if (item.map.HorizontalOptions == enum_LayoutOptions.FillAndExpend)
                    {
                        map.HorizontalOptions = LayoutOptions.FillAndExpand;
                    }

                    if (item.map.VerticalOptions == enum_LayoutOptions.Start)
                    {
                        map.VerticalOptions = LayoutOptions.Start;
                    }
                    else if (item.map.VerticalOptions == enum_LayoutOptions.StartAndExpend)
                    {
                        map.VerticalOptions = LayoutOptions.StartAndExpand;
                    }
                    else if (item.map.VerticalOptions == enum_LayoutOptions.Center)
                    {
                        map.VerticalOptions = LayoutOptions.Center;
                    }
                    else if (item.map.VerticalOptions == enum_LayoutOptions.CenterAndExpend)
                    {
                        map.VerticalOptions = LayoutOptions.CenterAndExpand;
                    }
                    else if (item.map.VerticalOptions == enum_LayoutOptions.End)
                    {
                        map.VerticalOptions = LayoutOptions.End;
                    }
                    else if (item.map.VerticalOptions == enum_LayoutOptions.EndAndExpend)
                    {
                        map.VerticalOptions = LayoutOptions.EndAndExpand;
                    }
                    else if (item.map.VerticalOptions == enum_LayoutOptions.Fill)
                    {
                        map.VerticalOptions = LayoutOptions.Fill;
                    }
                    else if (item.map.VerticalOptions == enum_LayoutOptions.FillAndExpend)
                    {
                        map.VerticalOptions = LayoutOptions.FillAndExpand;
                    }

                    // -1 marks a bound that is not set yet. The first annotation sets all four
                    // bounds, and later ones only widen them. For pins at (22.3, 114.1) and (22.5,
                    // 114.2), the box runs from 22.3 to 22.5 in latitude and 114.1 to 114.2 in
                    // longitude.
                    double minLon = -1, maxLon = -1, minLat = -1, maxLat = -1;

                    foreach (DataStruc_MapAnno anno in item.map.annos)
                    {
                        if (maxLat == -1)
                        {
                            maxLat = anno.lat;
                        }
                        if (anno.lat > maxLat)
                        {
                            maxLat = anno.lat;
                        }
                        if (maxLon == -1)
                        {
                            maxLon = anno.lon;
                        }
                        if (anno.lon > maxLon)
                        {
                            maxLon = anno.lon;
                        }
                        if (minLat == -1)
                        {
                            minLat = anno.lat;
                        }
                        if (anno.lat < minLat)
                        {
                            minLat = anno.lat;
                        }
                        if (minLon == -1)
                        {
                            minLon = anno.lon;
                        }
                        if (anno.lon < minLon)
                        {
                            minLon = anno.lon;
                        }

                        // Every annotation also becomes a saved pin, labelled with its title and
                        // showing its subtitle as the address.
                        Position Marker = new Position(anno.lat, anno.lon);
                        Pin pin = new Pin
                        {
                            Type = PinType.SavedPin,
                            Position = Marker,
                            Label = anno.title,
                            Address = anno.subtitle
                        };
                        map.Pins.Add(pin);
                    }

                    st.Children.Add(map);

                    // The map centres on the middle of the box, which is (22.4, 114.15) for the
                    // pins above. Its radius is the corner-to-corner distance in kilometres plus a
                    // 5 km margin, multiplied by 1000 because Distance takes metres. The map is
                    // moved to that region only after it has been added to the stack.
                    Position centerMap = new Xamarin.Forms.Maps.Position((maxLat + minLat) / 2, (maxLon + minLon) / 2);
                    double r = distance(maxLat, maxLon, minLat, minLon, 'K') + 5;
                    MapSpan mapSpan = MapSpan.FromCenterAndRadius(centerMap, new Distance(r * 1000));
                    map.MoveToRegion(mapSpan);
                }
                else if (item.itemType == enum_itemType.webview)
                {
                    if (item.webview == null)
                    {
                        continue;
                    }

                    st.Children.Add(item.webview);

                    // Link navigations inside the web view go through the page's link handler,
                    // just like any other command on the page.
                    item.webview.Navigating += page_UrlComm_LinkClicked;
                }
                else if (item.itemType == enum_itemType.OnOffButton)
                {
                    if (item.onoffbutton == null)
                    {
                        continue;
                    }

                    // When the page is built, the on/off image shows whether this product is
                    // already in the cart under sKey.
                    if (GlobalVar.clsCartManager.getQtyInCart(item.onoffbutton.sKey, item.onoffbutton.sProdID) > 0)
                    {
                        item.onoffbutton.Source = item.onoffbutton.OnImage;
                        item.onoffbutton.status = enum_CMSOnOff.On;
                    }
                    else
                    {
                        item.onoffbutton.Source = item.onoffbutton.OffImage;
                        item.onoffbutton.status = enum_CMSOnOff.Off;
                    }

                    st.Children.Add(item.onoffbutton);

                    TapGestureRecognizer tap = new TapGestureRecognizer();
                    // Each tap flips membership. A product already in the cart is removed;
                    // otherwise it is added with quantity 1, with 1 in the slot that other addItem
                    // calls fill with a price. The image and status then follow. Only after that
                    // does any OnUrlComm navigate, carrying the page's form values, so the next
                    // page sees the changed cart. There is no IsTapped guard.
                    tap.Tapped += (sender, e) =>
                    {
                        if (GlobalVar.clsCartManager.getQtyInCart(item.onoffbutton.sKey, item.onoffbutton.sProdID) > 0)
                        {
                            GlobalVar.clsCartManager.removeItem(item.onoffbutton.sKey, item.onoffbutton.sProdID);
                            item.onoffbutton.Source = item.onoffbutton.OffImage;
                            item.onoffbutton.status = enum_CMSOnOff.Off;
                        }
                        else
                        {
                            GlobalVar.clsCartManager.addItem(item.onoffbutton.sKey, item.onoffbutton.sProdID, null, 1, 1);
                            item.onoffbutton.Source = item.onoffbutton.OnImage;
                            item.onoffbutton.status = enum_CMSOnOff.On;
                        }

                        if (!String.IsNullOrWhiteSpace(item.onoffbutton.OnUrlComm))
                        {
                            String strPostData = generateQueryString(mainPage.items);
                            if (!String.IsNullOrWhiteSpace(strPostData))
                            {
                                page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.onoffbutton.OnUrlComm), strPostData);
                            }
                            else
                            {
                                page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.onoffbutton.OnUrlComm));
                            }
                        }
                    };
                    item.onoffbutton.GestureRecognizers.Add(tap);
                }
                else if (item.itemType == enum_itemType.GroupOptionButtons)
                {
                    if (item.groupbutton == null)
                    {
                        continue;
                    }

                    // Option buttons use one ItemViewModel per configured button, carrying its
                    // text, tooltip, value, preferred size and background colour parsed from hex.
                    // The same spacing goes between buttons and inside each item view.
                    var buttons = new ButtonGroup.ItemsListView
                    {
                        ItemTemplate = new DataTemplate(() => new ButtonGroup.ItemView
                        {
                            Spacing = (int)item.groupbutton.Spacing
                        }),
                        Spacing = item.groupbutton.Spacing,
                    };

                    buttons.Behaviors.Add(new ButtonGroup.ItemsListTooltipBehavior());

                    buttons.ItemsSource = item.groupbutton.Buttons.Select(b => new ButtonGroup.ItemViewModel
                    {
                        Name = b.Text,
                        Tooltip = b.ToolTipText,
                        Value = b.Value,
                        PrefferedSize = new Size(b.dWidth, b.dHeight),
                        BackgroundColor = Color.FromHex(b.BackgroundColor),
                    }).ToList();

                    // A tap records the tapped button's value unless that button was already
                    // selected. It then marks exactly that button as selected and every other one
                    // as not. SelectedValue is what generateQueryString later sends under this
                    // group's ControlID.
                    buttons.ItemTapped += (sender, e) =>
                    {
                        var selected = (ButtonGroup.ItemViewModel)e.Value;
                        var bGroup = (ButtonGroup.ItemsListView)sender;

                        if (!selected.IsSelected)
                        {
                            item.groupbutton.SelectedValue = selected.Value.ToString();
                        }

                        foreach (var button in bGroup.ItemsSource.OfType<ButtonGroup.ItemViewModel>())
                        {
                            if (button == selected)
                            {
                                button.IsSelected = true;
                            }
                            else
                            {
                                button.IsSelected = false;
                            }
                        }
                    };

                    st.Children.Add(buttons);
                }
                else if (item.itemType == enum_itemType.boxview)
                {
                    if (item.boxview == null)
                    {
                        continue;
                    }

                    // Box view taps navigate with the page's form values when there are any, and
                    // take part in the IsTapped guard.
                    st.Children.Add(item.boxview);
                    if (!String.IsNullOrWhiteSpace(item.boxview.OnUrlComm))
                    {
                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            if (!IsTapped)
                            {
                                String strPostData = generateQueryString(mainPage.items);
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.boxview.OnUrlComm), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.boxview.OnUrlComm));
                                }
                            }

                            IsTapped = true;
                        };
                        item.boxview.GestureRecognizers.Add(tap);
                    }  
                }
                else if (item.itemType == enum_itemType.label)
                {
                    if (item.label == null)
                    {
                        continue;
                    }

                    st.Children.Add(item.label);
                    if (!String.IsNullOrWhiteSpace(item.label.OnUrlComm))
                    {
                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            if (!IsTapped)
                            {
                                String strPostData = "";
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.label.OnUrlComm), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.label.OnUrlComm));
                                }
                            }

                            IsTapped = true;
                        };
                        item.label.GestureRecognizers.Add(tap);
                    }
                }
                else if (item.itemType == enum_itemType.addCartImage)
                {
                    if (item.addcartimage == null)
                    {
                        continue;
                    }

                    // The add-to-cart tap first reads the current value of the option control
                    // named by OpCtrlID, searching the whole page tree. When an option is required
                    // and none is chosen, it shows ErrMsg_NoOption and adds nothing.
                    st.Children.Add(item.addcartimage);
                    TapGestureRecognizer tap = new TapGestureRecognizer();
                    tap.Tapped += (sender, e) =>
                    {
                        {
                            String OpValue = "";
                            if (!String.IsNullOrWhiteSpace(item.addcartimage.OpCtrlID))
                            {
                                getControlIdValue(item.addcartimage.OpCtrlID, mainPage.items, out OpValue);
                            }
                            bool skip = false;
                            if (String.IsNullOrWhiteSpace(OpValue))
                            {
                                if (item.addcartimage.mustSelectOption)
                                {
                                    skip = true;
                                    GlobalFunc.DisplayMessage(item.addcartimage.ErrMsg_NoOption, "");
                                }
                            }
                            if (!skip)
                            {
                                // Otherwise the product is added once at its price, with that
                                // option, keyed by the control id, as its only option. This
                                // happens even when the value is empty and no option was required.
                                // A platform screenshot animation follows, and the checkout badge
                                // then shows the cart's new total quantity.
                                List<CMSProdOption> prodOptions = new List<CMSProdOption>();
                                prodOptions.Add(new CMSProdOption
                                {
                                    Key = item.addcartimage.OpCtrlID,
                                    Value = OpValue
                                });
                                GlobalVar.clsCartManager.addItem(item.addcartimage.cartId, item.addcartimage.prodId.ToString(), prodOptions, 1, item.addcartimage.price);

                                DependencyService.Get<IPlatformRelated>().AnimateScreenshot();

                                long qty = GlobalVar.clsCartManager.getQtyInCart(item.addcartimage.cartId);
                                if (tbCart != null)
                                    tbCart.Badge = (int)qty;
                            }
                        }
                    };
                    item.addcartimage.GestureRecognizers.Add(tap);
                }
                else if (item.itemType == enum_itemType.image)
                {
                    if (item.image == null)
                    {
                        continue;
                    }

                    // Image taps navigate with the page's form values when there are any, and take
                    // part in the IsTapped guard.
                    st.Children.Add(item.image);

                    if (!string.IsNullOrWhiteSpace(item.image.OnUrlComm))
                    {
                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            if (!IsTapped)
                            {
                                String strPostData = generateQueryString(mainPage.items);
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.image.OnUrlComm), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.image.OnUrlComm));
                                }
                            }

                            IsTapped = true;

                        };
                        item.image.GestureRecognizers.Add(tap);
                    }

                }
                else if (item.itemType == enum_itemType.cartMgrImage)
                {
                    if (item.cartImage == null)
                    {
                        continue;
                    }

                    st.Children.Add(item.cartImage);

                    if (!string.IsNullOrWhiteSpace(item.cartImage.OnUrlComm))
                    {
                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            if (!IsTapped)
                            {
                                // This tap posts the JSON product list of the image's own cart,
                                // labelled with PostHeader, through the post-data form of the link
                                // handler, and not the page's form values.
                                String strPostData = JsonConvert.SerializeObject(GlobalVar.clsCartManager.getCMSProdInfoList(item.cartImage.CartId));
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithPostData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.cartImage.OnUrlComm), item.cartImage.PostHeader, strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.cartImage.OnUrlComm));
                                }
                            }

                            IsTapped = true;

                        };
                        item.cartImage.GestureRecognizers.Add(tap);
                    }

                }
                else if (item.itemType == enum_itemType.searchbar)
                {
                    if (item.searchbar == null)
                    {
                        continue;
                    }

                    // A search bar placed on its own gets a fixed height of 50 units.
                    item.searchbar.HeightRequest = 50;
                    st.Children.Add(item.searchbar);
                    item.searchbar.SearchButtonPressed += (sender, e) =>
                    {
                        // On search, the url inside searchUrl, after an mbzmod:lv? or mbzmod:cp?
                        // prefix, has its %search% placeholder replaced by the URL-encoded text.
                        // So find.aspx?q=%search% with red shoe gives find.aspx?q=red+shoe. The lv
                        // prefix opens a page_listview and the cp prefix a page_eComm for that
                        // URL, and the URL is also passed to the link handler. Any other prefix
                        // does nothing.
                        String strUrlComm;
                        if (item.searchbar.searchUrl.Substring(0, 10).ToLower() == "mbzmod:lv?")
                        {
                            Hashtable ht = HashQueryString(item.searchbar.searchUrl.Substring(10));
                            if (ht["url"] != null)
                            {
                                strUrlComm = System.Net.WebUtility.UrlDecode(ht["url"].ToString());
                            }
                            else
                            {
                                strUrlComm = "";
                            }

                            String strSearchText = System.Net.WebUtility.UrlEncode(item.searchbar.Text);
                            String strSearchUrl = strUrlComm.Replace("%search%", strSearchText);

                            page_listview SearchResultPage = new page_listview(strSearchUrl, m_moduleId);
                            Navigation.PushAsync(SearchResultPage);
                            page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, strSearchUrl));
                        }
                        else if (item.searchbar.searchUrl.Substring(0, 10).ToLower() == "mbzmod:cp?")
                        {
                            Hashtable ht = HashQueryString(item.searchbar.searchUrl.Substring(10));
                            if (ht["url"] != null)
                            {
                                strUrlComm = System.Net.WebUtility.UrlDecode(ht["url"].ToString());
                            }
                            else
                            {
                                strUrlComm = "";
                            }

                            String strSearchText = System.Net.WebUtility.UrlEncode(item.searchbar.Text);
                            String strSearchUrl = strUrlComm.Replace("%search%", strSearchText);

                            page_eComm SearchResultPage = new page_eComm(strSearchUrl, m_moduleId);
                            Navigation.PushAsync(SearchResultPage);
                            page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, strSearchUrl));
                        }
                    };
                }
                else if (item.itemType == enum_itemType.scrollview)
                {
                    if (item.scrollview == null)
                    {
                        continue;
                    }

                    st.Children.Add(item.scrollview);

                    // A scroll view with no child items is added empty.
                    if (item.items == null)
                    {
                        continue;
                    }

                    // The scroll view's content is a fresh stack whose orientation follows the
                    // scroll direction. Its children are then rendered into it, in list order.
                    StackLayout stScrollView = new StackLayout()
                    {
                        Padding = 0,
                        Spacing = 1,
                        BackgroundColor = Color.Gray
                    };
                    if (item.scrollview.Orientation == ScrollOrientation.Horizontal)
                    {
                        stScrollView.Orientation = StackOrientation.Horizontal;
                    }
                    else
                    {
                        stScrollView.Orientation = StackOrientation.Vertical;
                    }
                    item.scrollview.Content = stScrollView;
                    insertItems(stScrollView, item.items);
                }
                else if (item.itemType == enum_itemType.stacklayout)
                {
                    if (item.slayout == null)
                    {
                        continue;
                    }

                    st.Children.Add(item.slayout);

                    // Stack layout taps navigate with the page's form values when there are any,
                    // and take part in the IsTapped guard.
                    if (!string.IsNullOrWhiteSpace(item.slayout.OnUrlComm))
                    {
                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            if (!IsTapped)
                            {
                                String strPostData = generateQueryString(mainPage.items);
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.slayout.OnUrlComm), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.slayout.OnUrlComm));
                                }
                            }

                            IsTapped = true;
                        };
                        item.slayout.GestureRecognizers.Add(tap);
                    }
                    if (item.items == null)
                    {
                        continue;
                    }
                    insertItems(item.slayout, item.items);
                }
                else if (item.itemType == enum_itemType.paynowbutton)
                {
                    if (item.button == null)
                    {
                        continue;
                    }
                    st.Children.Add(item.button);

                    // The pay button is enabled only while the module's cart holds at least one
                    // item. The cart-total event keeps this in step as items are added or removed,
                    // comparing the event's cart id with the module id written as text.
                    if (GlobalVar.clsCartManager.getQtyInCart(m_moduleId.ToString()) <= 0)
                    {
                        item.button.IsEnabled = false;
                    }
                    else
                    {
                        item.button.IsEnabled = true;
                    }

                    GlobalVar.clsCartManager.OnCartTotalPriceUpdated += (cartId, totalPrice) =>
                    {
                        if (cartId == m_moduleId.ToString().ToLower())
                        {
                            if (GlobalVar.clsCartManager.getQtyInCart(cartId) <= 0)
                            {
                                item.button.IsEnabled = false;
                            }
                            else
                            {
                                item.button.IsEnabled = true;
                            }
                        }
                    };        

                    if (!string.IsNullOrWhiteSpace(item.button.OnUrlComm))
                    {
                        item.button.Clicked += async delegate
                        {
                            // When web login is set up, login is required and there is no session
                            // GUID yet, the tap opens the login page modally, with PopModal as its
                            // exit mode, and does not pay.
                            if ((GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.WebLogin)
                                && (GlobalVar.StartUp.LoginNeeded)
                                && (string.IsNullOrEmpty(GlobalVar.GUIDMMSS)))
                            {
                                page_Login l = new page_Login();
                                l.ExitMode = myLoginWebView.enum_ExitMode.PopModal;
                                await Navigation.PushModalAsync(l);
                            }
                            else
                            {
                                String strPostData = JsonConvert.SerializeObject(GlobalVar.clsCartManager.getCMSProdInfoList(m_moduleId.ToString()));
                                // guidmmss is appended only when the command does not already
                                // contain it, checked without regard to case. The change is stored
                                // on the button, so repeated taps do not append it again.
                                if (item.button.OnUrlComm.ToLower().IndexOf("guidmmss")<0)
                                {
                                    item.button.OnUrlComm += "&guidmmss=" + GlobalVar.GUIDMMSS;
                                }
                                // Builds a small HTML page whose load event submits a form by POST
                                // to the command URL, with the cart JSON in the hidden prods
                                // field. Both values are HTML-encoded, so quotes or angle brackets
                                // in them cannot break the markup.
                                var wv = new page_WebBrowser("<html><head><meta charset=\"utf-8\"><meta name=\"viewport\" content=\"width=device-width, initial-scale=1, maximum-scale=1\"><style>.center{margin-top:30%;text-align:center;}.center img{width:30%;height:auto;}</style><script language=\"javascript\">function submitform() {myform.submit();}</script></head><body onload=\"javascript:submitform();\"><form id=\"myform\" action=\"" + System.Net.WebUtility.HtmlEncode(item.button.OnUrlComm) + "\" method=\"post\"><div class=\"center\"><img src=\"http://www.shop.example/app/loading.gif\" /></div><input type=\"hidden\" name=\"prods\" value=\"" + System.Net.WebUtility.HtmlEncode(strPostData) + "\"></form></body></html>", page_WebBrowser.sourceType.HTML, false);
                                await Navigation.PushAsync(wv);
                            }
                        };
                    }
                }
                else if (item.itemType == enum_itemType.SetRefEntry)
                {
                    if (item.entry == null)
                    {
                        continue;
                    }
                    
                    st.Children.Add(item.entry);
                    // A later SetRefEntry replaces an earlier one, so the button always reads the
                    // last entry rendered.
                    entryRefCode = item.entry;
                }
                else if (item.itemType == enum_itemType.SetRefButton)
                {
                    if (item.button == null)
                    {
                        continue;
                    }

                    st.Children.Add(item.button);

                    // The reference code in entryRefCode is sent with the module id through
                    // GlobalJSon.getData, and the result is cast to the response type. Status 0
                    // shows errMessage only when showErr2MobileUser is set. Any alertMsg is shown
                    // whatever the status, and a returned urlComm is then followed.
                    item.button.Clicked += (sender, e) =>
                    {
                        if (entryRefCode != null)
                        {
                            DataStruc_SetRef_Req refReq = new DataStruc_SetRef_Req();
                            refReq.ModuleId = m_moduleId.ToString();
                            refReq.RefKey = entryRefCode.Text;
                            DataStruc_SetRef_Resp refResp = (DataStruc_SetRef_Resp)GlobalJSon.getData(refReq);
                            if (refResp.status == 0)
                            {
                                if (refResp.showErr2MobileUser)
                                {
                                    GlobalFunc.DisplayMessage(refResp.alertTitle, refResp.errMessage);
                                }
                            }
                            if (!String.IsNullOrEmpty(refResp.alertMsg))
                            {
                                GlobalFunc.DisplayMessage(refResp.alertTitle, refResp.alertMsg);
                            }
                            if (!String.IsNullOrEmpty(refResp.urlComm))
                            {
                                page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, refResp.urlComm));
                            }
                        }
                    };
                }
                else if (item.itemType == enum_itemType.button)
                {
                    if (item.button == null)
                    {
                        continue;
                    }
                    st.Children.Add(item.button);

                    if (!String.IsNullOrWhiteSpace(item.button.OnUrlComm))
                    {
                        // Button clicks navigate with the page's form values when there are any,
                        // and set IsTapped so that further clicks are ignored until the page
                        // appears again.
                        item.button.Clicked += (sender, e) =>
                        {
                            if (!IsTapped)
                            {
                                String strPostData = generateQueryString(mainPage.items);
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.button.OnUrlComm), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.button.OnUrlComm));
                                }

                                IsTapped = true;
                            }
                        };
                    }
                }
                else if (item.itemType == enum_itemType.imageslider)
                {
                    if (item.imageslider == null)
                    {
                        continue;
                    }

                    // Each slider page that has a command gets a click delegate. It navigates to
                    // the URL it is given, carrying the page's form values when there are any.
                    foreach (CMSImageSliderPage p in item.imageslider.Pages)
                    {
                        if (!string.IsNullOrWhiteSpace(p.OnUrlComm))
                        {
                            p.dgOnClicked += delegate (string strCommUrl)
                            {
                                String strPostData = generateQueryString(mainPage.items);
                                if (!String.IsNullOrWhiteSpace(strPostData))
                                {
                                    page_UrlComm_LinkClicked_WithFormData(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, strCommUrl), strPostData);
                                }
                                else
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, strCommUrl));
                                }
                            };
                        }
                    }

                    // The slide view is tracked in imgSlideViews so that OnDisappearing and
                    // OnAppearing can pause and resume it.
                    ShopExample.CMSImageSlideView slideView = new ShopExample.CMSImageSlideView(item.imageslider);
                    imgSlideViews.Add(slideView);
                    st.Children.Add(slideView);
                }
                else if (item.itemType == enum_itemType.prodinfosimple)
                {
                    // A simple product row: a 100-unit row with a horizontally scrolling strip of
                    // 90-unit images on the left. On the right are a favourite toggle, the price,
                    // and the -, quantity and + buttons.
                    int prodInfoHeight = 100;
                    int prodInfoImgHeight = 90;

                    #region rendering prodinfo
                    if (item.prodinfo == null)
                    {
                        continue;
                    }
                    // A product with no CartId falls into the module's cart. The default is
                    // written back onto the item, so later handlers use it as well.
                    if (String.IsNullOrWhiteSpace(item.prodinfo.CartId))
                    {
                        item.prodinfo.CartId = m_moduleId.ToString();
                    }

                    StackLayout prodStack = new StackLayout()
                    {
                        Orientation = StackOrientation.Vertical,
                        HeightRequest = prodInfoHeight,
                        WidthRequest = GlobalVar.screenWidth,
                        Padding = 0,
                        Spacing = 0
                    };
                    st.Children.Add(prodStack);

                    StackLayout prodSubStack = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                        HeightRequest = prodInfoImgHeight,
                        Padding = 0,
                        Spacing = 0
                    };
                    prodStack.Children.Add(prodSubStack);

                    StackLayout imgListSubStack = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand, Orientation = StackOrientation.Horizontal
                    };
                    foreach (ecProdInfoImage img in item.prodinfo.Images)
                    {
                        var bigImg = new myBigImage()
                        {
                            HeightRequest = prodInfoImgHeight,
                            WidthRequest = prodInfoImgHeight,
                            Aspect = Aspect.AspectFit,
                            Source = img.imgUrl,
                            VerticalOptions = LayoutOptions.FillAndExpand
                        };
                        bigImg.CurrentOriginalImageUrl = img.OriginalImgUrl;
                        bigImg.OnUrlComm = img.OnUrlComm;
                        {
                            TapGestureRecognizer tap = new TapGestureRecognizer();
                            tap.Tapped += (sender, e) =>
                            {
                                // The handler reads OnUrlComm from the tapped image itself, so
                                // each image in the strip follows its own command, and an image
                                // without one does nothing.
                                myBigImage selectedImage = (myBigImage)sender;
                                if (!string.IsNullOrWhiteSpace(selectedImage.OnUrlComm))
                                {
                                    page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, selectedImage.OnUrlComm));
                                }
                            };
                            bigImg.GestureRecognizers.Add(tap);
                        }

                        imgListSubStack.Children.Add(bigImg);
                    }
                    ScrollView imgListScrollView = new ScrollView()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Padding = 0,
                        Orientation = ScrollOrientation.Horizontal,
                        Content = imgListSubStack
                    };
                    prodSubStack.Children.Add(imgListScrollView);

                    StackLayout prodProceedStack = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.Fill
                    };
                    prodSubStack.Children.Add(prodProceedStack);

                    Image imgLike = new Image()
                    {
                        HeightRequest = 30,
                        Aspect = Aspect.AspectFit,
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.Start
                    };
                    // Favourites are a separate cart named FAV followed by the product's cart id.
                    // The heart starts filled when this product and option are in that cart, and
                    // each tap removes or adds one and swaps the icon.
                    if (GlobalVar.clsCartManager.getQtyInCart("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption) > 0)
                    {
                        imgLike.Source = "favorite1.png";
                    }
                    else
                    {
                        imgLike.Source = "favorite0.png";
                    }
                    TapGestureRecognizer tapLike = new TapGestureRecognizer();
                    tapLike.Tapped += (sender, e) =>
                    {
                        if (GlobalVar.clsCartManager.getQtyInCart("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption) > 0)
                        {
                            GlobalVar.clsCartManager.removeItem("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption).ToString();
                            imgLike.Source = "favorite0.png";
                        }
                        else
                        {
                            GlobalVar.clsCartManager.addItem("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption, 1, item.prodinfo.price).ToString();
                            imgLike.Source = "favorite1.png";

                        }
                    };
                    imgLike.GestureRecognizers.Add(tapLike);
                    prodProceedStack.Children.Add(imgLike);
                    StackLayout prodAddStack = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.EndAndExpand
                    };
                    prodProceedStack.Children.Add(prodAddStack);

                    Label priceLabel = new Label()
                    {
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        Text = item.prodinfo.strPrice,
                        TextColor = GlobalFunc.HexColorCode2Color(item.prodinfo.strPriceColor)
                    };
                    prodAddStack.Children.Add(priceLabel);

                    // The quantity button shows the product's count in its cart. The - and +
                    // buttons change the cart by one and display the count returned by removeItem
                    // or addItem, so the number follows the cart and not a local counter.
                    var btnItemQty = new Button
                    {
                        Text = GlobalVar.clsCartManager.getQtyInCart(item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption).ToString(),
                        HeightRequest = 35,
                        WidthRequest = 60,
                        FontSize = 10,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center
                    };

                    var btnReduce = new Button
                    {
                        Text = "-",
                        BorderColor = Color.Gray,
                        BorderWidth = 1,
                        HeightRequest = 35,
                        WidthRequest = 40,
                        FontSize = 10,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    btnReduce.Clicked += (sender, e) =>
                    {
                        btnItemQty.Text = GlobalVar.clsCartManager.removeItem(item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption, 1).ToString();
                    };

                    var btnAdd = new Button
                    {
                        Text = "+",
                        BorderColor = Color.Gray,
                        BorderWidth = 1,
                        HeightRequest = 35,
                        WidthRequest = 40,
                        FontSize = 10,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    btnAdd.Clicked += (sender, e) =>
                    {
                        btnItemQty.Text = GlobalVar.clsCartManager.addItem(item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption, 1, item.prodinfo.price).ToString();
                    };

                    StackLayout listButtonStack = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            btnReduce,
                            btnItemQty,
                            btnAdd
                        }
                    };
                    prodAddStack.Children.Add(listButtonStack);
                    // hideAddToCart hides the quantity controls but keeps the price label visible.
                    listButtonStack.IsVisible = !item.prodinfo.hideAddToCart;
                    #endregion
                }
                else if (item.itemType == enum_itemType.prodinfo)
                {
                    // A full product row: a large image, a thumbnail strip below it when there is
                    // more than one image, and the same favourite, price and quantity controls as
                    // the simple row. With zero or one image the strip is left out, and the row
                    // height drops from 200 to 150 so no empty space is kept for it.
                    int prodInfoHeight = 200;
                    int prodInfoImgHeight = 150;
                    int prodInfoThmnImgHeight = 50;

                    #region remove single image
                    if (item.prodinfo != null && item.prodinfo.Images.Count <= 1)
                    {
                        prodInfoHeight = 150;
                    }
                    #endregion

                    #region rendering prodinfo
                    if (item.prodinfo == null)
                    {
                        continue;
                    }
                    if (String.IsNullOrWhiteSpace(item.prodinfo.CartId))
                    {
                        item.prodinfo.CartId = m_moduleId.ToString();
                    }

                    StackLayout prodStack = new StackLayout()
                    {
                        Orientation = StackOrientation.Vertical,
                        HeightRequest = prodInfoHeight,
                        WidthRequest = GlobalVar.screenWidth,
                        Padding = 0,
                        Spacing = 0
                    };
                    st.Children.Add(prodStack);

                    StackLayout prodSubStack = new StackLayout()
                    {
                        Orientation = StackOrientation.Horizontal,
                        HeightRequest = prodInfoImgHeight,
                        Padding = 0,
                        Spacing = 0
                    };
                    prodStack.Children.Add(prodSubStack);

                    ecScrollView imgListScrollView = new ecScrollView()
                    {
                        Orientation = ScrollOrientation.Horizontal,
                        HeightRequest = prodInfoThmnImgHeight
                    };

                    // The thumbnail scroll view is created either way, since its content is filled
                    // below, but it joins the row only when there are at least two images.
                    if (item.prodinfo.Images.Count > 1)
                    {
                        prodStack.Children.Add(imgListScrollView);
                    }

                    var bigImg = new myBigImage()
                    {
                        HeightRequest = prodInfoImgHeight,
                        WidthRequest = prodInfoImgHeight,
                        Aspect = Aspect.AspectFit,
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        VerticalOptions = LayoutOptions.FillAndExpand
                    };
                    TapGestureRecognizer tapPreview = new TapGestureRecognizer();
                    // Tapping the large image downloads the original-size file for whichever image
                    // is showing and opens it in a zoom viewer. The progress overlay is moved to
                    // the top-left at automatic size and shown while the download runs. Afterwards
                    // it is hidden and its bar set back to 0.
                    tapPreview.Tapped += async (sender, e) =>
                    {
                        // to show image preview
                        AbsoluteLayout.SetLayoutBounds(progressStack, new Rectangle(0f, 0f, AbsoluteLayout.AutoSize,AbsoluteLayout.AutoSize));
                        progressStack.IsVisible = true;

                        var tasksBytes = new List<Task<byte[]>>(1);
                        var taskB = downloadImage2Bytes(bigImg.CurrentOriginalImageUrl, cancellationTokenSource.Token, progressReporter);
                        tasksBytes.Add(taskB);

                        var currentTaskB = await Task.WhenAny(tasksBytes);
                        tasksBytes.Remove(currentTaskB);

                        page_ImageZoomViewer zoomViewPage = new page_ImageZoomViewer(taskB.Result);
                        zoomViewPage.Title = "Image Viewer";
                        await Navigation.PushAsync(zoomViewPage);
                        progressStack.IsVisible = false;
                        pgBar.Progress = 0;
                    };
                    bigImg.GestureRecognizers.Add(tapPreview);
                    // The large image starts with the first picture when there is one; with no
                    // images it stays blank.
                    if (item.prodinfo.Images.Count > 0)
                    {
                        bigImg.Source = item.prodinfo.Images[0].imgUrl;
                        bigImg.CurrentOriginalImageUrl = item.prodinfo.Images[0].OriginalImgUrl;
                    }

                    StackLayout imgLayoutStack = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        Children =
                        {
                            bigImg
                        }
                    };
                    prodSubStack.Children.Add(imgLayoutStack);

                    StackLayout prodProceedStack = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.Fill
                    };
                    prodSubStack.Children.Add(prodProceedStack);

                    Image imgLike = new Image()
                    {
                        HeightRequest = 30,
                        Aspect = Aspect.AspectFit,
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.Start
                    };
                    if (GlobalVar.clsCartManager.getQtyInCart("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption) > 0)
                    {
                        imgLike.Source = "favorite1.png";
                    }
                    else
                    {
                        imgLike.Source = "favorite0.png";
                    }
                    TapGestureRecognizer tapLike = new TapGestureRecognizer();
                    tapLike.Tapped += (sender, e) =>
                    {
                        if (GlobalVar.clsCartManager.getQtyInCart("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption) > 0)
                        {
                            GlobalVar.clsCartManager.removeItem("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption).ToString();
                            imgLike.Source = "favorite0.png";
                        }
                        else
                        {
                            GlobalVar.clsCartManager.addItem("FAV" + item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption, 1, item.prodinfo.price).ToString();
                            imgLike.Source = "favorite1.png";
                        }
                    };
                    imgLike.GestureRecognizers.Add(tapLike);
                    prodProceedStack.Children.Add(imgLike);

                    StackLayout prodAddStack = new StackLayout()
                    {
                        HorizontalOptions = LayoutOptions.End,
                        VerticalOptions = LayoutOptions.EndAndExpand
                    };
                    prodProceedStack.Children.Add(prodAddStack);

                    Label priceLabel = new Label()
                    {
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        Text = item.prodinfo.strPrice,
                        TextColor = GlobalFunc.HexColorCode2Color(item.prodinfo.strPriceColor)
                    };
                    prodAddStack.Children.Add(priceLabel);

                    var btnItemQty = new Button
                    {
                        Text = GlobalVar.clsCartManager.getQtyInCart(item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption).ToString(),
                        HeightRequest = 35,
                        WidthRequest = 60,
                        FontSize = 10,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center
                    };

                    var btnReduce = new Button
                    {
                        Text = "-",
                        BorderColor = Color.Gray,
                        BorderWidth = 1,
                        HeightRequest = 35,
                        WidthRequest = 40,
                        FontSize = 10,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    btnReduce.Clicked += (sender, e) =>
                    {
                        btnItemQty.Text = GlobalVar.clsCartManager.removeItem(item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption, 1).ToString();
                    };

                    var btnAdd = new Button
                    {
                        Text = "+",
                        BorderColor = Color.Gray,
                        BorderWidth = 1,
                        HeightRequest = 35,
                        WidthRequest = 40,
                        FontSize = 10,
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.CenterAndExpand
                    };
                    btnAdd.Clicked += (sender, e) =>
                    {
                        btnItemQty.Text = GlobalVar.clsCartManager.addItem(item.prodinfo.CartId, item.prodinfo.prodId.ToString(), item.prodinfo.prodOption, 1, item.prodinfo.price).ToString();
                    };

                    StackLayout listButtonStack = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        Children =
                        {
                            btnReduce,
                            btnItemQty,
                            btnAdd
                        }
                    };
                    prodAddStack.Children.Add(listButtonStack);
                    listButtonStack.IsVisible = !item.prodinfo.hideAddToCart;

                    StackLayout imgThmnListSubStack = new StackLayout()
                    {
                        Spacing = 5,
                        Orientation = StackOrientation.Horizontal,
                        HeightRequest = prodInfoThmnImgHeight,
                        HorizontalOptions = LayoutOptions.FillAndExpand
                    };
                    imgListScrollView.Content = imgThmnListSubStack;
                    // Each thumbnail, when tapped, puts its picture and its original-size URL into
                    // the large image, so the zoom tap opens the one chosen last.
                    foreach (ecProdInfoImage pInfoImg in item.prodinfo.Images)
                    {
                        Image imgThmn = new Image()
                        {
                            Source = pInfoImg.imgUrl,
                            HeightRequest = prodInfoThmnImgHeight
                        };
                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            bigImg.Source = pInfoImg.imgUrl;
                            bigImg.CurrentOriginalImageUrl = pInfoImg.OriginalImgUrl;
                        };
                        imgThmn.GestureRecognizers.Add(tap);
                        imgThmnListSubStack.Children.Add(imgThmn);
                    }                    
                    #endregion
                }
                else if (item.itemType == enum_itemType.cartTotal)
                {
                    if (item.label == null)
                    {
                        continue;
                    }

                    // A total label with no CartId shows the module's cart, and that default is
                    // written back so the update handler below compares against the same id.
                    if (String.IsNullOrWhiteSpace(item.label.CartId))
                    {
                        item.label.CartId = m_moduleId.ToString();
                    }

                    // The label shows the cart's total price in the item's .NET format string, so
                    // format 0.00 turns 12.5 into 12.50. The cart's update event rewrites it each
                    // time that cart's total changes.
                    item.label.Text = GlobalVar.clsCartManager.getTotalPriceInCart(item.label.CartId).ToString(item.label.DisplayFormat);
                    st.Children.Add(item.label);

                    if (!string.IsNullOrWhiteSpace(item.label.OnUrlComm))
                    {
                        TapGestureRecognizer tap = new TapGestureRecognizer();
                        tap.Tapped += (sender, e) =>
                        {
                            page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.label.OnUrlComm));
                        };
                        item.label.GestureRecognizers.Add(tap);
                    }
                    GlobalVar.clsCartManager.OnCartTotalPriceUpdated += (cartId, totalPrice) =>
                    {
                        if (cartId == item.label.CartId)
                        {
                            item.label.Text = totalPrice.ToString(item.label.DisplayFormat);
                        }
                    };
                }
                else
                {
                    // Any other type is reported by name, and rendering continues with the next
                    // item.
                    GlobalFunc.DisplayMessage("Error", "Invalid itemType: " + item.itemType.ToString());
                }
            }                
        }       

        /// <summary>
        /// Downloads a URL as text, sending postdata in a request header named postkey.
        /// OpenReadTaskAsync issues a GET, so nothing is sent in a request body. The body is read
        /// in 1024-byte chunks, each decoded as ASCII and appended. After each chunk the token is
        /// checked, throwing OperationCanceledException when cancellation was requested, and the
        /// bytes received so far are reported against Content-Length.
        /// </summary>
        async Task<string> GetBytesPOST(string url, string postkey, string postdata, CancellationToken cancelToken, IProgress<DownloadBytesProgress> progressIndicator)
        {
            int receivedBytes = 0;
            int totalBytes = -1;

            using WebClient client = new WebClient();
            client.Headers.Add(postkey, postdata);

            string strDataReceived = "";
            try
            {
                using (Stream stream = await client.OpenReadTaskAsync(url))
                {
                    byte[] buffer = new byte[1024];
                    // TryParse always overwrites totalBytes, leaving 0 rather than -1 when the
                    // header is absent or not a number, so progress reports then carry a total of
                    // 0.
                    Int32.TryParse(client.ResponseHeaders[HttpResponseHeader.ContentLength], out totalBytes);
                    while (true)
                    {
                        var bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);
                        if (bytesRead == 0)
                        {
                            await Task.Yield();  // prevents freeze when running a UWP app locally
                            break;
                        }
                        // Each chunk is decoded on its own, so the response is expected to be
                        // plain ASCII text; a byte above 127 would come out as a question mark.
                        strDataReceived += System.Text.Encoding.ASCII.GetString(buffer, 0, bytesRead);
                        receivedBytes += bytesRead;

                        cancelToken.ThrowIfCancellationRequested();

                        if (progressIndicator != null)
                        {
                            DownloadBytesProgress progressReport = new DownloadBytesProgress(url, receivedBytes, totalBytes);
                            progressIndicator.Report(progressReport);
                        }
                    }
                }

                return strDataReceived;
            }
            catch
            {
                throw;   // the caller shows what went wrong
            }
        }

        /// <summary>
        /// Works like GetBytesPOST without the extra header: a GET read in 1024-byte ASCII chunks,
        /// with cancellation checked and progress reported after each chunk.
        /// </summary>
        async Task<string> GetBytes(string url, CancellationToken cancelToken, IProgress<DownloadBytesProgress> progressIndicator)
        {
            int receivedBytes = 0;
            int totalBytes = -1;

            using WebClient client = new WebClient();

            string strDataReceived = "";
            try
            {
                using (Stream stream = await client.OpenReadTaskAsync(url))
                {
                    byte[] buffer = new byte[1024];
                    Int32.TryParse(client.ResponseHeaders[HttpResponseHeader.ContentLength], out totalBytes);
                    while (true)
                    {
                        var bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length);
                        if (bytesRead == 0)
                        {
                            await Task.Yield();  // prevents freeze when running a UWP app locally
                            break;
                        }
                        strDataReceived += System.Text.Encoding.ASCII.GetString(buffer, 0, bytesRead);
                        receivedBytes += bytesRead;

                        cancelToken.ThrowIfCancellationRequested();

                        if (progressIndicator != null)
                        {
                            DownloadBytesProgress progressReport = new DownloadBytesProgress(url, receivedBytes, totalBytes);
                            progressIndicator.Report(progressReport);
                        }
                    }
                }

                return strDataReceived;
            }
            catch
            {
                throw;   // the caller shows what went wrong
            }
        }

        /// <summary>
        /// Converts degrees to radians, so 180 gives π.
        /// </summary>
        private static double deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        /// <summary>
        /// Converts radians to degrees, so π gives 180.
        /// </summary>
        private static double rad2deg(double rad)
        {
            return (rad / Math.PI * 180.0);
        }

        /// <summary>
        /// Great-circle distance by the spherical law of cosines. The central angle in degrees,
        /// times 60, gives nautical miles, and times 1.1515 gives statute miles. Unit K converts
        /// that to kilometres and N to nautical miles; any other unit returns miles. Two points one
        /// degree of latitude apart on the same meridian give an angle of 1°, which is 69.09 miles
        /// or 111.19 km.
        /// </summary>
        private static double distance(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            double theta = lon1 - lon2;
            double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
            dist = Math.Acos(dist);
            dist = rad2deg(dist);
            dist = dist * 60 * 1.1515;
            if (unit == 'K')
            {
                dist = dist * 1.609344;
            }
            else if (unit == 'N')
            {
                dist = dist * 0.8684;
            }
            return (dist);
        }
    }
}
