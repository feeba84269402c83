/*
 * Shows a map with one pin per annotation for a menu module. On first appearance the page may log
 * in, then places getLayout's result inside a wrapper chosen by the global startup layout.
 * getLayout reads the module's map data from a cached file in the documents folder or, when the
 * file is missing or a renewal is requested, downloads and decrypts it, caches the decrypted text
 * and reports the renewal status. It then deserializes the data into GlobalVar.dsMap, adds Listing
 * toolbar buttons, drops the pins while tracking their bounding box, and moves the map to the box
 * center with a radius based on the box diagonal plus a configured margin.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using System.IO;
using Newtonsoft.Json;
using myEncryption;
using System.Text;
using System.Net;

namespace Tortarex
{
    public class page_maps : page_Master
    {
        /// <summary>
        /// Makes OnAppearing build the content only once, so toolbar items and pins are not added
        /// again when the page reappears.
        /// </summary>
        bool IsFirstTime = true;
        /// <summary>
        /// Static, so it is shared by every instance of this page and replaced on each getLayout
        /// call.
        /// </summary>
        static Map map;
        /// <summary>
        /// Kept from the constructor because the layout is built later, in OnAppearing, rather than
        /// in the constructor.
        /// </summary>
        public MenuDataItem m_mnuItem;
        public bool m_renewApp;
        public page_maps(MenuDataItem mnuItem, bool renewApp)
            : base(mnuItem, renewApp)
        {
            m_mnuItem = mnuItem;
            m_renewApp = renewApp;
        }
        /// <summary>
        /// Returns an empty StackLayout when loading fails, a label with the exception message for
        /// any other exception, and otherwise the map inside a stack. As side effects it overwrites
        /// GlobalVar.dsMap and adds toolbar items.
        /// </summary>
        public Layout getLayout(MenuDataItem mnuItem, bool renewApp)
        {
            try
            {
                bool errorFound = false;
                map = new Map()
                {
                    IsShowingUser = true,
                    HeightRequest = 100,
                    WidthRequest = 960,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    MapType = MapType.Street,
                };
                // One cache file per module, for example moduleId 7 gives map1sanno7.txt in the
                // documents folder.
                string fileName = System.IO.Path.Combine(GlobalVar.documentsPath, "map1sanno" + mnuItem.moduleId + ".txt");

                // -1 marks a bound that is not yet set; with no annotations all four stay -1 and
                // the map centers on (-1, -1).
                double minLat = -1;
                double minLong = -1;
                double maxLat = -1;
                double maxLong = -1;
                string strMap = "";
                // The non-short-circuit | evaluates all three tests; the data is downloaded again
                // if any is true: no cached file, an app-wide renewal, or a renewal flagged for
                // this module.
                if ((!File.Exists(fileName)) | renewApp | mnuItem.renewModule)
                {
                    try
                    {
                        using WebClient wcDownloader = new WebClient();
                        byte[] b = wcDownloader.DownloadData(mnuItem.url);
                        wcDownloader.Dispose();
                        strMap = Encoding.UTF8.GetString(b);
                        // The payload is decrypted before it is written, so the cache file holds
                        // the decrypted text and the read branch uses it without decrypting.
                        strMap = StringCipher.Decrypt(strMap, "");
                        File.WriteAllText(fileName, strMap);
                        // Once the new data is cached, sends a status record with renewModule set
                        // to 0 for this module.
                        GlobalJSon.getData(new DataStruc_StatusDownload()
                        {
                            renewModule = 0,
                            moduleId = mnuItem.moduleId
                        });
                    }
                    catch (Exception ex)
                    {
                        errorFound = true;
                        GlobalFunc.DisplayMessage("Maps", "GetAnno: " + ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        strMap = File.ReadAllText(fileName);
                    }
                    catch (Exception ex)
                    {
                        errorFound = true;
                        GlobalFunc.DisplayMessage("Maps", "GetAnno: " + ex.Message);
                    }
                }
                // Any download or read error ends here with an empty layout; the message was
                // already shown.
                if (errorFound)
                {
                    return new StackLayout();
                }
                // A deserialization exception is not caught locally and falls through to the outer
                // catch, which returns a label with the message.
                GlobalVar.dsMap = JsonConvert.DeserializeObject<DataStruc_Map>(strMap);
                try
                {
                    if (GlobalVar.dsMap.toolbars != null)
                    {
                        foreach (CMSToolbarButton tb in GlobalVar.dsMap.toolbars)
                        {
                            // Only Listing toolbars add an item; its command sends tb.OnJsonComm
                            // as a new-page navigation through the inherited link handler.
                            if (tb.toolbarType == enum_toobarType.Listing)
                            {
                                ToolbarItem tbi = new ToolbarItem
                                {
                                    Icon = "listing.png",
                                    Command = new Command(() =>
                                    {
                                        page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, tb.OnJsonComm));
                                    })
                                };
                                ToolbarItems.Add(tbi);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
                }
                // Each annotation widens the bounding box and adds one saved pin titled with its
                // title and subtitle; a null annos list throws into the outer catch.
                foreach (DataStruc_MapAnno ms in GlobalVar.dsMap.annos)
                {
                    if (maxLat == -1)
                    {
                        maxLat = ms.lat;
                    }
                    if (ms.lat > maxLat)
                    {
                        maxLat = ms.lat;
                    }
                    if (maxLong == -1)
                    {
                        maxLong = ms.lon;
                    }
                    if (ms.lon > maxLong)
                    {
                        maxLong = ms.lon;
                    }

                    if (minLat == -1)
                    {
                        minLat = ms.lat;
                    }
                    if (ms.lat < minLat)
                    {
                        minLat = ms.lat;
                    }
                    if (minLong == -1)
                    {
                        minLong = ms.lon;
                    }
                    if (ms.lon < minLong)
                    {
                        minLong = ms.lon;
                    }
                    Position pos = new Position(ms.lat, ms.lon);
                    Pin tp = new Pin
                    {
                        Type = PinType.SavedPin,
                        Position = pos,
                        Label = ms.title,
                        Address = ms.subtitle
                    };

                    map.Pins.Add(tp);
                }
                // The center is the midpoint of the box: latitudes 10 to 20 and longitudes 100 to
                // 104 give (15, 102).
                Position ps = new Position((maxLat + minLat) / 2, (maxLong + minLong) / 2);
                // Converts the diagonal from kilometres to metres and adds the configured margin:
                // a 2.5 km diagonal with MapSpanRadiusMeters 500 gives 3000 m.
                Double mapRadius = distance(maxLat, maxLong, minLat, minLong, 'K') * 1000 + GlobalVar.dsMap.MapSpanRadiusMeters;
                MapSpan span;
                // A radius that is zero, negative or NaN fails this test, because any comparison
                // with NaN is false, so it falls back to 1000 m.
                if (mapRadius > 0)
                {
                    span = MapSpan.FromCenterAndRadius(ps, Xamarin.Forms.Maps.Distance.FromMeters(mapRadius));
                }
                else
                {
                    span = MapSpan.FromCenterAndRadius(ps, Xamarin.Forms.Maps.Distance.FromMeters(1000));
                }
                map.MoveToRegion(span);
                StackLayout parentLayout = new StackLayout()
                {
                    BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
                    Spacing = 0,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                parentLayout.Children.Add(map);
                return parentLayout;
            }
            catch (Exception exc)
            {
                StackLayout st = new StackLayout();
                st.Children.Add(new Label() { Text = exc.Message });
                return st;
            }
        }
        /// <summary>
        /// Builds the content only on the first appearance.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (IsFirstTime == false)
            {
                return;
            }
            IsFirstTime = false;
            string loginInfo = "";
            // Tries to log in only when StartUp.LoginNeeded is false and GUIDMMSS is still empty;
            // if login fails the message is shown and the map is built anyway.
            if (GlobalVar.StartUp.LoginNeeded == false && string.IsNullOrEmpty(GlobalVar.GUIDMMSS))
            {
                if (!GlobalFunc.performLogin(out loginInfo))
                {
                    GlobalFunc.DisplayMessage("Login", loginInfo);
                }
            }
            try
            {
                // Only the plain MasterDetail layout, not MasterDetailJSon, gets a 32-unit bar
                // with a Back button that pops the navigation stack.
                if (GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetail)
                {
                    Button btn = new Button()
                    {
                        Text = " < Back",
                        TextColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.bartextcolor),
                        FontSize = 12,
                        BackgroundColor = Color.Transparent,
                        HeightRequest = 32
                    };
                    btn.Clicked += async (sender1, e1) =>
                    {
                        await Navigation.PopAsync();
                    };
                    AbsoluteLayout barLayout = new AbsoluteLayout();
                    barLayout.BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.barbgcolor);
                    barLayout.VerticalOptions = LayoutOptions.Start;
                    barLayout.HeightRequest = 32;
                    AbsoluteLayout.SetLayoutBounds(btn, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                    barLayout.Children.Add(btn);
                    StackLayout sLayout1 = new StackLayout()
                    {
                        Spacing = 0,
                    };
                    sLayout1.Children.Add(barLayout);
                    sLayout1.Children.Add(this.getLayout(m_mnuItem, m_renewApp));
                    this.Content = sLayout1;
                }
                else if (GlobalVar.StartUp.layout == GlobalVar.enum_Layout.Carousel)
                {
                    // In the Carousel layout a swipe hint as wide as the main navigation is placed
                    // below the map.
                    Label lblCarousel = new Label()
                    {
                        Text = "<<< <<< Swipe >>> >>>",
                        TextColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.bartextcolor),
                        BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.barbgcolor),
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        HorizontalTextAlignment = TextAlignment.Center,
                        WidthRequest = GlobalVar.mainNav.Bounds.Width
                    };

                    StackLayout sLayout1 = new StackLayout()
                    {
                        Spacing = 0,
                    };
                    sLayout1.Children.Add(this.getLayout(m_mnuItem, m_renewApp));
                    sLayout1.Children.Add(lblCarousel);
                    this.Content = sLayout1;
                }
                else
                {
                    // Every other layout uses the map layout directly as the page content.
                    this.Content = this.getLayout(m_mnuItem, m_renewApp);
                }
            }
            catch (Exception exc)
            {
                GlobalFunc.DisplayMessage("Sorry!!!", exc.Message);
            }
        }
        /// <summary>
        /// Great-circle distance by the spherical law of cosines. The central angle in degrees
        /// times 60 gives nautical miles and times 1.1515 gives statute miles; 'K' converts to
        /// kilometres and 'N' to nautical miles, and any other unit returns miles. One degree of
        /// latitude gives 60 × 1.1515 × 1.609344 ≈ 111.19 km.
        /// </summary>
        private static double distance(double lat1, double lon1, double lat2, double lon2, char unit)
        {
            double theta = lon1 - lon2;
            double dist = Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta));
            // For identical points rounding can push the sum slightly above 1, and Math.Acos then
            // returns NaN, which the caller's radius check turns into the 1000 m fallback.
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
        //::                                                                         :::
        //::  This function converts decimal degrees to radians                      :::
        //::                                                                         :::
        private static double deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }
        //::                                                                         :::
        //::  This function converts radians to decimal degrees                      :::
        //::                                                                         :::
        private static double rad2deg(double rad)
        {
            return (rad / Math.PI * 180.0);
        }
    }
}
