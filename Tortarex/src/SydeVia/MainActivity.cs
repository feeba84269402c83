/*
 * Hosts the Xamarin.Forms app on Android. OnCreate initialises the barcode scanner, image caching,
 * Forms, maps and the service container. It then runs setup steps that write into GlobalVar: the
 * language table, the app ID from config.xml, device metrics, a per-app documents folder and a
 * persisted device ID. Once a step sets hasError, every later step is skipped, and only a clean
 * run loads the start-up page. OnResume and OnPause flip GlobalVar.IsAppActive and, for
 * when-in-use GPS authorisation, resume or terminate the GPS helper.
 */
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.Graphics.Drawable;
using Android.Views;
using Exx.Services;
using Exx.Services.Droid.CustomControls;
using FFImageLoading;
using FFImageLoading.Config;
using FFImageLoading.Forms.Platform;
using Plugin.Permissions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using myEncryption;
using Exx.Services.Droid;
using Android.Content;
using System.Collections;
using System.Xml;
using Android.Telephony;
using Android.Locations;
using System;
using Org.Json;
using Tortarex;
using Android.Widget;

namespace SydeVia
{
    [Activity(Label = "Lucky Slots Apps", ConfigurationChanges = global::Android.Content.PM.ConfigChanges.Locale | global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    public class MainActivity : FormsApplicationActivity
    {
        /// <summary>
        /// Passes runtime permission results to the Permissions plugin, so requests made through it
        /// receive the user's answer.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            PermissionsImplementation.Current.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Returns true except when the main page is a NavigationPage with only its root page
        /// stacked. In that case each read toggles the master page's IsPresented and returns false,
        /// so successive reads open and close the drawer.
        /// </summary>
        public bool DoBack
        {
            get
            {
                try
                {
                    var navPage = GlobalVar.mainApp.MainPage as NavigationPage;
                    if (navPage != null)
                    {
                        if (navPage.Navigation.NavigationStack.Count > 1)
                            return true;

                        GlobalVar.masterPage.IsPresented = !GlobalVar.masterPage.IsPresented;
                        return false;
                    }

                    // A main page that is not a NavigationPage gives true. So does any exception,
                    // such as from an unset GlobalVar field.
                    return true;
                }
                catch
                {
                    return true;
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Set before the try, so the flag reflects foreground state even if the GPS step
            // throws.
            GlobalVar.IsAppActive = true;
            try
            { 

                // The location manager is resumed only for when-in-use authorisation, pairing with
                // Terminate in OnPause. Other authorisation types are left untouched by the
                // activity lifecycle.
                if (GlobalVar.mod11Enabled)
                {
                    if (GlobalVar.gpsConfig.RequestAuthorizationType == GlobalVar.enum_GPSAuthorizationType.WhenInUseAuthorization)
                    {
                        GlobalVar.gpsHelper.ResumeLocationManager();
                    }
                }
                GlobalFunc.clearBadge(this);
            }
            catch { }
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Cleared before the GPS step for the same reason as in OnResume.
            GlobalVar.IsAppActive = false;
            try
            { 
                if (GlobalVar.mod11Enabled)
                {
                    if (GlobalVar.gpsConfig.RequestAuthorizationType == GlobalVar.enum_GPSAuthorizationType.WhenInUseAuthorization)
                    {
                        // Stops location updates while paused; OnResume restarts them with
                        // ResumeLocationManager.
                        GlobalVar.gpsHelper.Terminate();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Draws badges onto the options menu each time OnPrepareOptionsMenu runs.
        /// </summary>
        public BadgeDrawer BadgeDrawer {get; private set;}

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            // The base result is returned unchanged, so badge drawing and tinting do not affect
            // whether the menu is shown.
            bool result = base.OnPrepareOptionsMenu(menu);
            BadgeDrawer.DrawBadges(menu);
            ColorizeItems(menu);
            return result;
        }

        /// <summary>
        /// Tints every menu icon white and re-sets it on its item; items with no icon are skipped.
        /// </summary>
        private void ColorizeItems(IMenu menu)
        {
            for (int i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                var icon = item.Icon;

                if (icon != null)
                {
                    // Mutate is called so the tint does not alter other drawables that share this
                    // icon's state.
                    var wrappedIcon = DrawableCompat.Wrap(icon);
                    icon.Mutate();
                    DrawableCompat.SetTint(wrappedIcon, Color.White.ToAndroid());
                    item.SetIcon(wrappedIcon);
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Created before base.OnCreate, so it exists before any menu preparation calls
            // DrawBadges.
            BadgeDrawer = new BadgeDrawer(this);
            base.OnCreate(bundle);

            // Once a step fails and shows its message, every later step is skipped, including
            // LoadApplication, leaving the activity without Forms content. The language step never
            // sets this flag.
            bool hasError = false;

            //Barcode Reader
            ZXing.Mobile.MobileBarcodeScanner.Initialize(Application);

            //fix for image caching
            CachedImageRenderer.Init(enableFastRenderer: false);
            // All verbose image-loading logs are off; remaining output goes to CustomLogger.
            var config = new FFImageLoading.Config.Configuration
            {
                VerboseLogging = false,
                VerbosePerformanceLogging = false,
                VerboseMemoryCacheLogging = false,
                VerboseLoadingCancelledLogging = false,
                Logger = new CustomLogger()
            };
            ImageService.Instance.Initialize(config);

            // Forms must be initialised before Forms.Context is read in the device-ID step and
            // before LoadApplication.
            global::Xamarin.Forms.Forms.Init(this, bundle);
            global::Xamarin.FormsMaps.Init(this, bundle);

            Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);

            Services.Init(typeof(MainActivity).Assembly, this);

            // The returned flag is not used; on failure the user sees a message and start-up
            // continues.
            IsPlayServicesAvailable();

            ActionBar.SetDisplayShowTitleEnabled(true);
            // The action bar keeps its title, but a transparent drawable replaces the app icon.
            ActionBar.SetIcon(new ColorDrawable(Color.Transparent.ToAndroid()));


            // Fullscreen is added and ForceNotFullscreen cleared so the status bar stays hidden.
            Window.AddFlags(WindowManagerFlags.Fullscreen);
            Window.ClearFlags(WindowManagerFlags.ForceNotFullscreen);

            #region "Language"
            if (hasError == false)
            {
                //Language
                string CurrLanguage = System.Globalization.CultureInfo.CurrentCulture.Name;
                // Only the first two letters of the culture name count, e.g. "zh-CN" gives "zh"
                // and "en-US" gives "en". Any other culture leaves LanguageName unchanged.
                if (CurrLanguage.Substring(0, 2) == "zh")
                    GlobalVar.LanguageName = "zh";
                else if (CurrLanguage.Substring(0, 2) == "en")
                    GlobalVar.LanguageName = "en";

                try
                {
                    string strData = "";
                    // Loads the asset named after the language, e.g. "en.txt".
                    using (var streamReader = new StreamReader(Assets.Open(GlobalVar.LanguageName + ".txt")))
                    {
                        strData = streamReader.ReadToEnd();
                    }

                    if (!string.IsNullOrWhiteSpace(strData))
                    {
                        // Entries are split on ';' or newline, and each is split on the
                        // quote-equals-quote sequence. Row "Hello"="Hi" yields key "hello", with
                        // its leading quote trimmed and lowercased, and value "Hi" with its
                        // trailing quote trimmed. Rows not giving exactly two parts are ignored. A
                        // duplicate key makes Add throw, which the empty catch absorbs, so later
                        // rows are not loaded.
                        char[] rowSplitter = new char[] { ';', '\n' };
                        string[] rows = strData.Split(rowSplitter, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var row in rows)
                        {
                            string[] kvSplitter = new string[] { "\"=\"" };
                            var keyValue = row.Split(kvSplitter, StringSplitOptions.None);
                            if (keyValue.Length == 2)
                                GlobalVar.language.Add(keyValue[0].ToLower().TrimStart(new Char[] { '"' }), keyValue[1].TrimEnd(new Char[] { '"' }));
                        }
                    }
                }
                catch { }
            }
            #endregion
            #region "Read configuration"
            if (hasError == false)
            {
                try
                {
                    string strConfig = "";
                    using (var streamReader = new StreamReader(Assets.Open("config.xml")))
                    {
                        strConfig = streamReader.ReadToEnd();
                    }

                    string myAppID = "";

                    XmlDocument xDoc = new XmlDocument();
                    xDoc.LoadXml(strConfig);

                    // Every setting node is visited, and the last one's TortarexAppID wins. A
                    // missing element throws on InnerText, and no nodes or non-numeric text makes
                    // long.Parse throw; either way start-up stops with an AppIDError message.
                    XmlNodeList nodes = xDoc.SelectNodes("/configuration/setting");
                    foreach (var xmlNode in nodes)
                    {
                        myAppID = ((XmlNode)xmlNode)["TortarexAppID"].InnerText;
                    }
                    GlobalVar.APPID = long.Parse(myAppID);
                }
                catch (Exception ex)
                {
                    hasError = true;
                    GlobalFunc.DisplayMessage("AppIDError", ex.Message);
                }
            }

            #endregion
            #region "Device"
            if (hasError == false)
            {
                try
                {
                    var appContext = this.ApplicationContext;
                    GlobalVar.DeviceUserInterface = "Unknown";
                    GlobalVar.AppVersion = appContext.PackageManager.GetPackageInfo(appContext.PackageName, 0).VersionName;
                    GlobalVar.OSVersion = Build.VERSION.Release;

                    var metrics = Resources.DisplayMetrics;
                    // Sizes are stored both in dp and in raw pixels; e.g. 1080 px at density 3.0
                    // gives 360 dp.
                    GlobalVar.screenWidth = ConvertPixelsToDp(metrics.WidthPixels);
                    GlobalVar.screenHeight = ConvertPixelsToDp(metrics.HeightPixels);
                    GlobalVar.screenPixelWidth = metrics.WidthPixels;
                    GlobalVar.screenPixelHeight = metrics.HeightPixels;
                    GlobalVar.DisplayDensity = this.Resources.DisplayMetrics.Density;
                }
                catch (Exception ex)
                {
                    hasError = true;
                    GlobalFunc.DisplayMessage("DeviceInfoError", ex.Message);
                }
            }
            #endregion
            #region "Directory"
            if (hasError == false)
            {
                try
                {
                    GlobalVar.documentsPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments); // Documents folder
                    if (GlobalVar.documentsPath.Substring(0, 7) == "file://")
                        GlobalVar.documentsPath = GlobalVar.documentsPath.Substring(7);
                    if (GlobalVar.documentsPath.Substring(0, 1) != "/")
                        GlobalVar.documentsPath = "/" + GlobalVar.documentsPath;

                    GlobalVar.documentsPathBase = GlobalVar.documentsPath;
                    // Each app ID gets its own subfolder, created if absent; e.g. base "/docs"
                    // with APPID 42 gives "/docs/42". This depends on APPID from the configuration
                    // step.
                    GlobalVar.documentsPath = System.IO.Path.Combine(GlobalVar.documentsPathBase, GlobalVar.APPID.ToString());
                    if (!System.IO.Directory.Exists(GlobalVar.documentsPath))
                        System.IO.Directory.CreateDirectory(GlobalVar.documentsPath);
                }
                catch (Exception ex)
                {
                    hasError = true;
                    GlobalFunc.DisplayMessage("System", ex.Message);
                }
            }
            #endregion
            #region "Get Device ID"
            if (hasError == false)
            {
                try
                {
                    
                    // The device ID is built once and persisted in IniFile.txt, so it stays stable
                    // across launches. On first run APPID 42 and ANDROID_ID "abc" give "42_abc",
                    // which is saved; later runs read it back.
                    IniFileReader fr = new IniFileReader(System.IO.Path.Combine(GlobalVar.documentsPath, "IniFile.txt"));
                    Hashtable htbl = fr.Data;
                    string di = string.Empty;
                    if (htbl["DeviceId"] == null)
                    {
                        var androidId = global::Android.Provider.Settings.Secure.GetString(Xamarin.Forms.Forms.Context.ContentResolver, global::Android.Provider.Settings.Secure.AndroidId);
                        di = GlobalVar.APPID + "_" + androidId;
                        htbl["DeviceId"] = di;
                        fr.SaveData(htbl);
                    }
                    else
                    {
                        di = htbl["DeviceId"].ToString();
                    }

                    GlobalVar.deviceId = di;
                }
                catch (Exception ex)
                {
                    hasError = true;
                    GlobalFunc.DisplayMessage("DeviceId", ex.Message);

                }
            }
            #endregion
            #region "Load application"
            if (hasError == false)
            {
                // Reached only when every earlier step succeeded. The start-up page becomes the
                // root of the NavigationPage whose stack DoBack counts.
                ContentPage startup = new page_StartUp();
                GlobalVar.mainApp = new myApp(new NavigationPage(startup));
                LoadApplication(GlobalVar.mainApp);
            }
            #endregion
        }

        /// <summary>
        /// Divides by density and truncates, e.g. 1080 px / 2.625 = 411.4, which becomes 411 dp.
        /// </summary>
        private int ConvertPixelsToDp(float pixelValue)
        {
            return (int)((pixelValue) / Resources.DisplayMetrics.Density);
        }

        /// <summary>
        /// Returns true only for ConnectionResult.Success. Otherwise it shows the library's error
        /// text for user-recoverable codes, or a generic unsupported-device message, and returns
        /// false.
        /// </summary>
        public bool IsPlayServicesAvailable()
        {
            int resultCode = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this);
            if (resultCode != ConnectionResult.Success)
            {
                if (GooglePlayServicesUtil.IsUserRecoverableError(resultCode))
                {
                    GlobalFunc.DisplayMessage("Sorry!!!", GooglePlayServicesUtil.GetErrorString(resultCode));
                }
                else
                {
                    GlobalFunc.DisplayMessage("Sorry!!!", "Sorry, this device is not supported");
                }
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
