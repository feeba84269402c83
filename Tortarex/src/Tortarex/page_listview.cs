/*
 * Shows a searchable, optionally grouped list whose content is fetched from a server the first
 * time the page appears. OnAppearing appends device and customer parameters to the URL, downloads
 * and decrypts the body, and deserializes it into an lstm. Its fields set the title, grouping,
 * search bar, row sizing and items, and may name a startup link to follow. itmListView keeps the
 * full item list so FilterData can rebuild ItemsSource from it, and Grouping supplies the Key read
 * by the header and index bindings. HeaderCell and itmView are cell templates bound by name to
 * lstitm properties, and a tap hands the item's urlComm to the inherited link handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Net;

namespace Tortarex
{
    #region page_listview

    public class page_listview : page_UrlComm
    {
        private string m_Url = null;
        private lstm lstMainData;
        SearchBar searchBar;
        itmListView lstView;
        /// <summary>
        /// Cleared on the first OnAppearing so the download runs once per page instance.
        /// </summary>
        bool IsFirstTime = true;
        private long m_moduleId;
        /// <summary>
        /// Optional HTTP header name and value sent with the download; only the four-argument
        /// constructor sets them.
        /// </summary>
        private string m_postkey;
        private string m_postdata;
        private bool m_HasNavigationBar = true;

        public page_listview(string strUrl, string postKey, string postData, long moduleId)
        {
            this.m_Url = strUrl;
            this.m_moduleId = moduleId;
            this.m_postkey = postKey;
            this.m_postdata = postData;
            StartUp();
        }

        public page_listview(string strUrl, long moduleId)
        {
            this.m_Url = strUrl;
            this.m_moduleId = moduleId;
            StartUp();
        }

        /// <summary>
        /// Puts the Android title bar back to the state in GlobalVar.previousTitleBarExisting,
        /// undoing the Default that OnAppearing forces, and records the result in
        /// IsCurrentTitleBarExisting.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (GlobalVar.previousTitleBarExisting)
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

        /// <summary>
        /// The menu entry's moduleId is text and must parse as a long.
        /// </summary>
        public page_listview(MenuDataItem mnuItem, bool renewApp)
        {
            this.m_Url = mnuItem.url;
            this.m_moduleId = long.Parse(mnuItem.moduleId);
            StartUp();
        }

        /// <summary>
        /// Builds the controls shared by all constructors; the list stays empty until OnAppearing
        /// fills it.
        /// </summary>
        private void StartUp()
        {
            lstView = new itmListView()
            {
                SeparatorColor = Color.FromHex("#ddd")
            };
            lstView.ItemTemplate = new DataTemplate(typeof(itmView));
            lstView.GroupHeaderTemplate = new DataTemplate(typeof(HeaderCell));
            // Both bindings read Grouping.Key, used for the header text and the side index when
            // grouping is on.
            lstView.GroupShortNameBinding = new Binding("Key");
            lstView.GroupDisplayBinding = new Binding("Key");
            lstView.ItemTapped += (sender, e) =>
            {
                if (e.Item == null)
                { return; }
                ((ListView)sender).SelectedItem = null;
                lstitm itm = (lstitm)e.Item;
                // The item's urlComm goes through the same handler as a web link, so a row can
                // trigger any command the base page handles.
                this.page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, itm.urlComm));
            };

            // The bar is in the layout from the start, but its search handlers are attached only
            // when the server sets ons; otherwise typing filters nothing.
            searchBar = new SearchBar()
            {
                Placeholder = "Search by Name ",
                BackgroundColor = Color.White,
                CancelButtonColor = Color.Red,
                TextColor = LoginModule.Colors.DarkText,
                PlaceholderColor = LoginModule.Colors.LightGray
            };

            var sl = new StackLayout
            {
                Spacing = 0,
                Padding = 0,
                Children =    {
                                searchBar,
                                lstView
                          }
            };
            this.BackgroundColor = Color.White;
            Content = sl;

        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Forces the title bar visible each time; OnDisappearing restores the earlier state.
            Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Default);

            bool loadFailed = false;
            if (IsFirstTime)
            {
                // OnAppearing fires on every return to the page, so clearing the flag before the
                // await means a failed load is not retried and an appearance during the download
                // does not start a second one.
                IsFirstTime = false;    // this line must not be placed in the if (!loadFailed) section
                string url = this.m_Url;
                if (url.IndexOf("?") >= 0)
                {
                    url = url + "&guidmmss=" + GlobalVar.GUIDMMSS;
                }
                else
                {
                    url = url + "?guidmmss=" + GlobalVar.GUIDMMSS;
                }
                // String values are escaped with Uri.EscapeDataString; screen sizes and the page's
                // Bounds at this moment are numbers and are appended as formatted.
                url = url + "&did=" + Uri.EscapeDataString(GlobalVar.deviceId) +
                    "&sw=" + GlobalVar.screenWidth + "&sh=" + GlobalVar.screenHeight +
                    "&di=" + Uri.EscapeDataString(GlobalVar.DeviceUserInterface) +
                    "&ost=" + Uri.EscapeDataString(GlobalVar.OSType) +
                    "&osv=" + Uri.EscapeDataString(GlobalVar.OSVersion) +
                    "&mn=" + Uri.EscapeDataString(GlobalVar.strMobileNo) +
                    "&em=" + Uri.EscapeDataString(GlobalVar.strEmail) +
                    "&cn=" + Uri.EscapeDataString(GlobalVar.strCustName) +
                    "&bw=" + base.Bounds.Width + "&bh=" + base.Bounds.Height;
                try
                {
                    using (var client = new WebClient())
                    {
                        // The header is added only when a key was supplied.
                        if (!string.IsNullOrWhiteSpace(m_postkey))
                        {
                            client.Headers.Add(m_postkey, m_postdata);
                        }

                        var buffer = await client.DownloadDataTaskAsync(url);
                        client.Dispose();
                        string str = UTF8Encoding.UTF8.GetString(buffer);
                        // The body is UTF-8 text that must be decrypted before it is JSON for
                        // lstm.
                        str = myEncryption.StringCipher.Decrypt(str, "");

                        lstMainData = JsonConvert.DeserializeObject<lstm>(str);
                    }
                }
                catch (Exception ex)
                {
                    // lstMainData stays unset, so the block below is skipped and the list remains
                    // empty.
                    loadFailed = true;
                    GlobalFunc.DisplayMessage("ListView", "Error: " + ex.Message);
                }

                if (!loadFailed)
                {
                    this.Title = lstMainData.tt;

                    // Set before SetItemSource, which reads IsGroupingEnabled to choose between
                    // grouped and flat sources.
                    lstView.IsGroupingEnabled = lstMainData.gp;

                    if (lstMainData.ons)
                    {
                        searchBar.Placeholder = lstMainData.sph;
                        // Filters on every keystroke; the search button filters again with the
                        // same text.
                        searchBar.TextChanged += (sender, e) =>
                        {
                            lstView.FilterData(searchBar.Text);
                        };


                        searchBar.SearchButtonPressed += (sender, e) => {
                            lstView.FilterData(searchBar.Text);

                        };

                        ToolbarItem item = new ToolbarItem()
                        {
                            Icon = "search.png"
                        };
                        item.Clicked += (sender, e) =>
                        {
                            // The toolbar icon only toggles visibility; hiding the bar leaves its
                            // text and the current filter in place.
                            searchBar.IsVisible = !searchBar.IsVisible;
                        };
                        ToolbarItems.Add(item);

                    }

                    // Uneven rows let each cell size itself; otherwise every row uses the server's
                    // fixed height rh.
                    if (lstMainData.hur)
                    {
                        lstView.HasUnevenRows = lstMainData.hur;
                    }
                    else
                    {
                        lstView.RowHeight = lstMainData.rh;
                    }

                    if (lstMainData.itms != null)
                    {
                        lstView.SetItemSource(lstMainData.itms);
                    }

                    // A startup command runs once the list is filled.
                    if (!string.IsNullOrWhiteSpace(lstMainData.startupUrlComm))
                    {
                        this.page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, lstMainData.startupUrlComm));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Splits a query string into pairs: "a=1&amp;b&amp;c=2=3" gives a→1 and c→2. Parts without
        /// '=' are dropped, text after a second '=' is ignored, and Hashtable.Add throws on a
        /// repeated key.
        /// </summary>
        private System.Collections.Hashtable HashQueryString(string inputString)
        {
            System.Collections.Hashtable rtn = new System.Collections.Hashtable();
            foreach (string query in inputString.Split('&'))
            {
                string[] item = query.Split('=');
                if (item.GetUpperBound(0) >= 1)
                {
                    rtn.Add(item[0], item[1]);
                }
            }
            return rtn;
        }
    }

    /// <summary>
    /// A ListView that keeps the unfiltered items so every filter starts from the full set.
    /// </summary>
    public class itmListView : ListView
    {
        List<lstitm> m_itms;
        /// <summary>
        /// Grouped mode sorts by upper-cased title, then groups by NameSort; GroupBy keeps
        /// first-seen order, so groups follow their first sorted title and items inside stay
        /// sorted. Example: titles Banana, apple, Avocado with NameSort B, A, A give group A
        /// [apple, Avocado] then B [Banana].
        /// </summary>
        public void SetItemSource(List<lstitm> itms)
        {
            m_itms = itms;
            if (this.IsGroupingEnabled)
            {
                var sortedList = new ObservableCollection<Grouping<string, lstitm>>(itms.OrderBy(itm => itm.tt.ToUpper()).GroupBy(itm => itm.NameSort).Select(group => new Grouping<string, lstitm>(group.Key, group)));
                this.ItemsSource = sortedList;
            }
            else
            {
                this.ItemsSource = m_itms;
            }
        }

        /// <summary>
        /// Rebuilds ItemsSource between BeginRefresh and EndRefresh. An empty or whitespace filter
        /// restores the full list; otherwise items are kept whose title or description contains the
        /// filter, ignoring case.
        /// </summary>
        public void FilterData(string filter)
        {
            this.BeginRefresh();
            try
            {
                filter = (filter ?? "").ToLower();
                if (string.IsNullOrWhiteSpace(filter))
                {
                    if (this.IsGroupingEnabled)
                    {
                        var sortedList = new ObservableCollection<Grouping<string, lstitm>>(m_itms.OrderBy(itm => itm.tt.ToUpper()).GroupBy(itm => itm.NameSort).Select(group => new Grouping<string, lstitm>(group.Key, group)));
                        this.ItemsSource = sortedList;
                    }
                    else
                    {
                        this.ItemsSource = m_itms;
                    }
                    return;
                }

                if (this.IsGroupingEnabled) {
                    var sortedList = new ObservableCollection<Grouping<string, lstitm>>((m_itms.Where(x => (x.tt.ToLower().Contains(filter) || (x.desc ?? "").ToLower().Contains(filter)))).OrderBy(itm => itm.tt.ToUpper()).GroupBy(itm => itm.NameSort).Select(group => new Grouping<string, lstitm>(group.Key, group)));
                    this.ItemsSource = sortedList;
                } else
                {
                    // In flat mode the source is a lazy query, evaluated when the ListView
                    // enumerates it.
                    this.ItemsSource = m_itms.Where(x => (x.tt.ToLower().Contains(filter) || (x.desc ?? "").ToLower().Contains(filter)));
                }
            }
            catch
            {

            }
            finally
            {
                // Runs even after an exception, such as when m_itms was never set; the exception
                // is swallowed and the previous source stays.
                this.EndRefresh();
            }
        }

        public itmListView()
        {

        }
    }

    /// <summary>
    /// An ObservableCollection holding one group's items plus the Key that headers and the index
    /// bind to.
    /// </summary>
    public class Grouping<K, T> : ObservableCollection<T>
    {
        public K Key { get; private set; }

        public Grouping(K key, IEnumerable<T> items)
        {
            Key = key;
            // Filling the protected Items list adds the items without raising a change
            // notification for each one.
            foreach (var item in items)
                this.Items.Add(item);
        }
    }

    /// <summary>
    /// Group header row with bold white text bound to the group's Key, at a requested height of 8.
    /// </summary>
    public class HeaderCell : ViewCell
    {
        public HeaderCell()
        {
            this.Height = 8;
            var nameLabel = new Label
            {
                Font = Font.SystemFontOfSize(NamedSize.Default, FontAttributes.Bold),
                TextColor = Color.White,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 8
            };

            nameLabel.SetBinding(Label.TextProperty, "Key");

            var sl = new StackLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 8,
                Padding = 0,
                Orientation = StackOrientation.Horizontal,
                Children = { nameLabel }
            };
            View = sl;
        }
    }

    /// <summary>
    /// Item row with an icon, a title over a description, and a fixed tap.png marker at the end.
    /// Each binding path names an lstitm property, so the server data sets icon size, fonts, sizes
    /// and colors in place of the literal values given here.
    /// </summary>
    public class itmView : ViewCell
    {
        public itmView()
        {
            Image img = new Image()
            {
                HeightRequest = 50,
                WidthRequest = 50,
                Aspect = Aspect.AspectFit,
                HorizontalOptions = LayoutOptions.Center
            };
            img.SetBinding(Image.SourceProperty, "imgurl");
            img.SetBinding(Image.WidthRequestProperty, "iconWidth");
            img.SetBinding(Image.HeightRequestProperty, "iconHeight");

            var nameLabel = new Label
            {
                FontAttributes = FontAttributes.Bold,
                TextColor = Color.Black
            };
            nameLabel.SetBinding(Label.TextProperty, "tt");
            // The title and the description share the ttfont font family.
            nameLabel.SetBinding(Label.FontFamilyProperty, "ttfont");
            nameLabel.SetBinding(Label.FontSizeProperty, "ttsize");
            nameLabel.SetBinding(Label.TextColorProperty, "ttTextColor");

            var descLabel = new Label
            {
                FontSize = 12,
                FontAttributes = FontAttributes.None,
                TextColor = Color.Black,
                VerticalOptions = LayoutOptions.Center
            };
            descLabel.SetBinding(Label.TextProperty, "desc");
            descLabel.SetBinding(Label.FontFamilyProperty, "ttfont");
            descLabel.SetBinding(Label.FontSizeProperty, "descsize");
            descLabel.SetBinding(Label.TextColorProperty, "descTextColor");

            var sl = new StackLayout
            {
                Padding = new Thickness(10, 0, 0, 0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Children = { nameLabel, descLabel }
            };

            Image img2 = new Image()
            {
                Source = (FileImageSource)"tap.png",
                HorizontalOptions = LayoutOptions.End,
                HeightRequest = 12
            };
            var sl2 = new StackLayout
            {
                Spacing = 0,
                Padding = new Thickness(10, 5, 10, 5),
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children = { img, sl, img2 }
            };
            View = sl2;

        }
    }

    /// <summary>
    /// Builds a fixed lstm in the same shape the server returns: four sample entries, search on,
    /// fixed rows of height 70 and no grouping.
    /// </summary>
    public static class itmData
    {
        static public lstm GetData()
        {
            return new lstm
            {
                tt = "Build-in ListView",
                sph = "Search keyword",
                ons = true,
                rh = 70,
                hur = false,
                gp = false,
                itms = new List<lstitm>
                {
                    new lstitm
                    {
                        imgurl = "http://www.sample-shop.example/images/logo.png",
                        tt = "Sample Contact",
                        ttsize = 12,
                        desc = "1, Sample Street, Sample Park,\n" +
                        "Sample Town 00000, Sample State.",
                        descsize = 12,
                        iconWidth = 60,
                        iconHeight = 60,
                        ttcolor = "#FF0000",
                        urlComm = "mbzmod:winopen?url=www.sample-shop.example"
                    },
                    new lstitm
                    {
                        imgurl = "http://www.sample-shop.example/images/logo.png",
                        tt = "Sample Contact 2",
                        ttsize = 12,
                        desc = "Address 2",
                        descsize = 12,
                        iconWidth = 60,
                        iconHeight = 60,
                        ttcolor = "#0000FF",
                        urlComm = "mbzmod:winopen?url=www.sample-shop.example"
                    },
                    new lstitm
                    {
                        imgurl = "http://www.sample-shop.example/images/logo.png",
                        tt = "Sample Contact 3",
                        ttsize = 12,
                        desc = "Address 3",
                        descsize = 12,
                        iconWidth = 60,
                        iconHeight = 60,
                        desccolor = "#800080",
                        urlComm = "mbzmod:winopen?url=www.sample-shop.example"
                    },
                    new lstitm
                    {
                        imgurl = "http://www.sample-shop.example/images/logo.png",
                        tt = "Sample Contact 4",
                        ttsize = 12,
                        desc = "Address 4",
                        descsize = 12,
                        iconWidth = 60,
                        iconHeight = 60,
                        urlComm = "mbzmod:winopen?url=www.sample-shop.example"
                    }
                }
            };
        }
    }
    #endregion
}
