/*
 * Shared helpers for the Android app: they swap the Xamarin.Forms root page according to the
 * startup configuration's layout, rebuild the startup configuration, menu data and cached images
 * on local storage, send launcher badge broadcasts, show dialogs or notifications, and parse
 * colors and URLs. ReloadPublicStaticVar fills GlobalVar.StartUp and GlobalVar.mnuItemData, which
 * refreshLayout and getMenuDataItem then read, so a reload has to finish before a layout is built
 * from it. UI work is posted to the main thread through Device.BeginInvokeOnMainThread, while
 * downloads and file writes run on whatever thread calls in. Many failures are caught, shown
 * through DisplayMessage and swallowed instead of being thrown to the caller.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using Tortarex;
using Android.Content;
using Android.App.Job;
using Android.Support.V4.Content;
using Tortarex.LoginService;

namespace Tortarex
{
	public static class GlobalFunc
	{

        /// <summary>
        /// The swap is posted to the UI thread, so background threads may call this; the new page
        /// appears only after this method has returned.
        /// </summary>
        public static void setMainPage(Xamarin.Forms.Page pg)
        {
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                GlobalVar.mainApp.MainPage = pg;
            });
        }

        /// <summary>
        /// Rebuilds the whole navigation stack from GlobalVar.StartUp.layout and installs it as the
        /// root page. Icon and List wrap their layout page in myNavigationPage with the Android
        /// title bar shown. The two master-detail layouts wrap the page kept in
        /// GlobalVar.masterPage and do not change title-bar visibility here. Bar colors come from
        /// the config's hex strings through HexColorCode2Color, so a missing or malformed value
        /// gives black.
        /// </summary>
        public static void refreshLayout()
        {
            // gpsHelper is terminated only while mod11Enabled is set, and clearing the flag keeps
            // a second refresh from terminating it again.
            if (GlobalVar.mod11Enabled)
            {
                GlobalVar.gpsHelper.Terminate();
                GlobalVar.mod11Enabled = false;
            }

            switch (GlobalVar.StartUp.layout)
            {
                case GlobalVar.enum_Layout.Icon:
                    {
                        Xamarin.Forms.Forms.SetTitleBarVisibility(Xamarin.Forms.AndroidTitleBarVisibility.Default);
                        GlobalVar.IsCurrentTitleBarExisting = true;

                        // The layout page is the root of the navigation stack, and its Title is
                        // what the bar shows.
                        GlobalVar.mainNav = new myNavigationPage(new Layout_Icon { Title = GlobalVar.StartUp.title });
                        GlobalVar.mainNav.BarBackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.barbgcolor);
                        GlobalVar.mainNav.BarTextColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.bartextcolor);

                        Xamarin.Forms.Forms.SetTitleBarVisibility(Xamarin.Forms.AndroidTitleBarVisibility.Default);
                        GlobalVar.IsCurrentTitleBarExisting = true;
                        setMainPage(GlobalVar.mainNav);
                    }
                    break;
                case GlobalVar.enum_Layout.List:
                    {
                        Xamarin.Forms.Forms.SetTitleBarVisibility(Xamarin.Forms.AndroidTitleBarVisibility.Default);
                        GlobalVar.IsCurrentTitleBarExisting = true;
                        GlobalVar.mainNav = new myNavigationPage(new Layout_List { Title = GlobalVar.StartUp.title });
                        GlobalVar.mainNav.BarBackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.barbgcolor);
                        GlobalVar.mainNav.BarTextColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.bartextcolor);
                        Xamarin.Forms.Forms.SetTitleBarVisibility(Xamarin.Forms.AndroidTitleBarVisibility.Default);
                        GlobalVar.IsCurrentTitleBarExisting = true;
                        setMainPage(GlobalVar.mainNav);
                    }
                    break;
                case GlobalVar.enum_Layout.MasterDetail:
                    {
                        // GlobalVar.masterPage keeps a reference to the master-detail page
                        // alongside mainNav; its title comes from the same config field as in the
                        // other layouts.
                        GlobalVar.masterPage = new Layout_MasterDetail2();
                        GlobalVar.masterPage.Title = GlobalVar.StartUp.title;
                        GlobalVar.mainNav = new myNavigationPage(GlobalVar.masterPage);
                        GlobalVar.mainNav.BarBackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.barbgcolor);
                        GlobalVar.mainNav.BarTextColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.bartextcolor);
                        setMainPage(GlobalVar.mainNav);
                    }
                    break;
                case GlobalVar.enum_Layout.MasterDetailJSon:
                    {
                        GlobalVar.masterPage = new Layout_MasterDetailJSon();
                        GlobalVar.masterPage.Title = GlobalVar.StartUp.title;
                        GlobalVar.mainNav = new myNavigationPage(GlobalVar.masterPage);
                        GlobalVar.mainNav.BarBackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.barbgcolor);
                        GlobalVar.mainNav.BarTextColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.bartextcolor);
                        setMainPage(GlobalVar.mainNav);
                    }
                    break;
                default:
                    {
                        // Any other layout value leaves the current root page in place and only
                        // shows a dialog.
                        GlobalFunc.DisplayMessage("Sorry", "The selected layout is not supported in this app");
                    }
                    break;
            }
        }

        /// <summary>
        /// Linear search returning the first item whose moduleId equals the argument by ordinal
        /// string comparison. With duplicate ids the earliest item wins. The result is null when
        /// the menu has not been loaded or nothing matches.
        /// </summary>
        public static MenuDataItem getMenuDataItem(string moduleId)
        {
            if (GlobalVar.mnuItemData == null)
            {
                return null;
            }
            foreach (MenuDataItem itm in GlobalVar.mnuItemData)
            {
                if (itm.moduleId == moduleId)
                {
                    return itm;
                }
            }
            return null;
        }

        /// <summary>
        /// Loads the startup config and menu data into GlobalVar, downloading whatever is missing
        /// or marked for renewal, and returns true only if no guarded stage set IsError. The stages
        /// run in order: wait for connectivity, load or fetch AppConfig, start push registration,
        /// renew the background image, load the menu data, cache the menu icons. Every stage is
        /// skipped once an earlier one has failed. With downloadAppConfig true a fresh config is
        /// always fetched and saved, and the method returns right after the save, before the later
        /// stages.
        /// </summary>
        public static async System.Threading.Tasks.Task<bool> ReloadPublicStaticVar(Context contx, bool downloadAppConfig = false)
        {

            // IsError is the one failure flag; each stage below begins by checking it.
            bool IsError = false;
            string appConfigPath = Path.Combine(GlobalVar.documentsPath, "AppConfig.txt");

            if (!IsError)
            {
                // Network is needed only when the config must be fetched: there is no cached
                // AppConfig.txt, or a download is forced. Both operands are plain bools, so the
                // non-short-circuit | gives the same result as ||.
                if (!File.Exists(appConfigPath) | downloadAppConfig)
                {
                    int tmpcnt = 0;
                    // Polls up to three times, one second apart. If the device stays offline, the
                    // checks run at about 0 s, 1 s and 2 s. The third failed check then sets
                    // IsError, clears renewApp and shows the no-internet message without sleeping
                    // again.
                    do
                    {
                        // ActiveNetworkInfo is null when there is no default network, and
                        // IsConnected tells whether that network can carry traffic.
                        var activeConnection = ((global::Android.Net.ConnectivityManager)global::Android.App.Application.Context.GetSystemService("connectivity")).ActiveNetworkInfo;
                        if ((activeConnection != null) && activeConnection.IsConnected)
                        { break; }
                        tmpcnt++;
                        if (tmpcnt >= 3)
                        {
                            GlobalVar.StartUp.renewApp = false;
                            IsError = true;
                            GlobalFunc.DisplayMessage(GlobalVar.Msg_NoInternetTitle, GlobalVar.Msg_NoInternet);
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                    } while (!IsError);
                }
                else
                {
                    if (downloadAppConfig)
                    {
                        int tmpcnt = 0;
                        do
                        {
                            var activeConnection = ((global::Android.Net.ConnectivityManager)global::Android.App.Application.Context.GetSystemService("connectivity")).ActiveNetworkInfo;
                            if ((activeConnection != null) && activeConnection.IsConnected)
                            { break; }
                            tmpcnt++;
                            if (tmpcnt >= 2)
                            {
                                GlobalVar.StartUp.renewApp = false;
                                IsError = true;
                                break;
                            }
                            System.Threading.Thread.Sleep(1000);
                        } while (!IsError);
                    }
                }
            }

            #region get AppConfig

            if (!IsError)
            {
                try
                {
                    // This is the same condition as the connectivity check. A fresh config is
                    // requested through GlobalJSon.getData with this device's identity, screen
                    // size and language, and it replaces GlobalVar.StartUp; otherwise the cached
                    // JSON copy is read.
                    if (!File.Exists(appConfigPath) | downloadAppConfig)
                    {
                        GlobalVar.StartUp = GlobalJSon.getData(new DataStruc_StartUp_Req()
                        {
                            AppId = GlobalVar.APPID,
                            ClientID = GlobalVar.APPID.ToString(),
                            DeviceUDID = GlobalVar.deviceId,
                            DeviceUserInterface = GlobalVar.DeviceUserInterface,
                            Language = GlobalVar.LanguageName,
                            OsType = GlobalVar.OSType,
                            OsVersion = GlobalVar.OSVersion,
                            ScreenHeight = GlobalVar.screenHeight,
                            ScreenWidth = GlobalVar.screenWidth,
                        });

                        #region "flash" picture renewal
                        // When the config sets renewFlash and a flash image path is configured,
                        // the old file is deleted, with delete errors ignored. A
                        // screen-size-specific image is then downloaded. If that request or write
                        // throws, a per-app fallback image is tried. After either download
                        // succeeds, a DataStruc_StatusDownload with renewFlash = 0 is passed to
                        // GlobalJSon.getData. A failed fallback is swallowed.
                        if (GlobalVar.StartUp.renewFlash)
                        {
                            if (!string.IsNullOrWhiteSpace(GlobalVar.FlashImgPath))
                            {
                                if (System.IO.File.Exists(GlobalVar.FlashImgPath))
                                {
                                    try
                                    {
                                        System.IO.File.Delete(GlobalVar.FlashImgPath);
                                    }
                                    catch { }
                                }


                                int tryNo = 0;
                                try
                                {
                                    // The path is built from the app id and the screen size, so a
                                    // 1080 by 1920 screen asks for "1080x1920.png" under the app
                                    // id's folder.
                                    GlobalVar.FlashImgURL = "http://cms.example/flashbg/" + GlobalVar.APPID + "/" + GlobalVar.screenWidth + "x" + GlobalVar.screenHeight + ".png";
                                    // NativeMessageHandler from ModernHttpClient backs HttpClient
                                    // with the native network stack. FileMode.Create truncates any
                                    // file already at the target path.
                                    using (var client = new System.Net.Http.HttpClient(new ModernHttpClient.NativeMessageHandler()))
                                    {
                                        using (var stream = await client.GetStreamAsync(GlobalVar.FlashImgURL))
                                        {
                                            using (var fileStream = new FileStream(GlobalVar.FlashImgPath, FileMode.Create))
                                            {
                                                await stream.CopyToAsync(fileStream);
                                            }
                                        }
                                    }
                                    GlobalJSon.getData(new DataStruc_StatusDownload()
                                    {
                                        renewFlash = 0
                                    });
                                }
                                catch (Exception ex)
                                {
                                    // tryNo only serves as a flag that sends control to the
                                    // fallback download below.
                                    tryNo = 1;
                                }

                                if (tryNo == 1)
                                {
                                    try
                                    {
                                        GlobalVar.FlashImgURL = "http://cms.example/flashbg/flash" + GlobalVar.APPID + ".png";
                                        using (var client = new System.Net.Http.HttpClient(new ModernHttpClient.NativeMessageHandler()))
                                        {
                                            using (var stream = await client.GetStreamAsync(GlobalVar.FlashImgURL))
                                            {
                                                using (var fileStream = new FileStream(GlobalVar.FlashImgPath, FileMode.Create))
                                                {
                                                    await stream.CopyToAsync(fileStream);
                                                }
                                            }
                                        }
                                        GlobalJSon.getData(new DataStruc_StatusDownload()
                                        {
                                            renewFlash = 0
                                        });
                                    }
                                    catch (Exception ex)
                                    {
                                    }
                                }
                            }
                        }
                        #endregion

                        #region save AppConfig
                        // On a normal reload the cached copy is written with renewApp, renewwp and
                        // renewFlash forced to false, so reading the file back later yields no
                        // renewals. The in-memory values are restored right after the write, so
                        // the remaining stages of this run still act on them.
                        if (!downloadAppConfig)
                        {
                            try
                            {
                                if (File.Exists(appConfigPath))
                                {
                                    File.Delete(appConfigPath);
                                }
                                bool bk_renewapp = GlobalVar.StartUp.renewApp;
                                bool bk_renewwp = GlobalVar.StartUp.renewwp;
                                bool bk_renewFlash = GlobalVar.StartUp.renewFlash;
                                GlobalVar.StartUp.renewwp = false;
                                GlobalVar.StartUp.renewApp = false;
                                GlobalVar.StartUp.renewFlash = false;
                                string AppSettings = Newtonsoft.Json.JsonConvert.SerializeObject(GlobalVar.StartUp);
                                File.WriteAllText(appConfigPath, AppSettings);
                                GlobalVar.StartUp.renewwp = bk_renewwp;
                                GlobalVar.StartUp.renewApp = bk_renewapp;
                                GlobalVar.StartUp.renewFlash = bk_renewFlash;
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        else
                        {
                            // On a forced download the config is saved with its renew flags
                            // intact, which lets the next cached load see and act on them.
                            // refreshAppConfigDone is set, and Layout_MasterDetailJSon checks it
                            // before asking for another forced reload. The method then returns
                            // true without running the menu or image stages.
                            try
                            {
                                if (File.Exists(appConfigPath))
                                {
                                    File.Delete(appConfigPath);
                                }
                                string AppSettings = Newtonsoft.Json.JsonConvert.SerializeObject(GlobalVar.StartUp);
                                File.WriteAllText(appConfigPath, AppSettings);
                                GlobalVar.refreshAppConfigDone = true;
                                // The restart prompt appears only when the server asks for a
                                // renewal and also asks for the message.
                                if (GlobalVar.StartUp.renewApp && GlobalVar.StartUp.showMsgIfRenewApp)
                                {
                                    GlobalFunc.DisplayMessage("New settings", "Please restart your app to apply new settings.");
                                }
                                return true;
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        // Cached path: the whole file is read and deserialized into
                        // DataStruc_StartUp_Resp. A missing or unparsable file throws into the
                        // outer catch below.
                        FileStream fileStream = new FileStream(appConfigPath, FileMode.Open);
                        System.IO.StreamReader fileStreamReader = new StreamReader(fileStream);
                        string appSettings = fileStreamReader.ReadToEnd();
                        fileStreamReader.Close();
                        fileStreamReader.Dispose();
                        fileStream.Close();
                        fileStream.Dispose();
                        GlobalVar.StartUp = Newtonsoft.Json.JsonConvert.DeserializeObject<DataStruc_StartUp_Resp>(appSettings);
                        // If the cached copy carries any renew flag, as the forced-download path
                        // leaves it, the file is rewritten with the flags cleared so they act only
                        // once. Memory keeps the flags for the rest of this run.
                        if (GlobalVar.StartUp.renewApp || GlobalVar.StartUp.renewwp || GlobalVar.StartUp.renewFlash)
                        {
                            try
                            {
                                bool bk_renewapp = GlobalVar.StartUp.renewApp;
                                bool bk_renewwp = GlobalVar.StartUp.renewwp;
                                bool bk_renewfl = GlobalVar.StartUp.renewFlash;
                                GlobalVar.StartUp.renewwp = false;
                                GlobalVar.StartUp.renewApp = false;
                                GlobalVar.StartUp.renewFlash = false;
                                string tmpstr = Newtonsoft.Json.JsonConvert.SerializeObject(GlobalVar.StartUp);
                                if (File.Exists(appConfigPath))
                                {
                                    File.Delete(appConfigPath);
                                }
                                File.WriteAllText(appConfigPath, tmpstr);
                                GlobalVar.StartUp.renewwp = bk_renewwp;
                                GlobalVar.StartUp.renewApp = bk_renewapp;
                                GlobalVar.StartUp.renewFlash = bk_renewfl;
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Any exception while fetching, reading or parsing the config fails the
                    // reload. Deleting AppConfig.txt makes the next call fetch a fresh copy
                    // instead of rereading a bad one.
                    IsError = true;
                    try
                    {
                        if (File.Exists(appConfigPath))
                        {
                            File.Delete(appConfigPath);
                        }
                    }
                    catch
                    { }
                    GlobalFunc.DisplayMessage("System", "AppConfig: " + ex.Message);
                }
            }
            #endregion

            #region update FCM token
            if (!IsError)
            {
                try
                {
                    // When the config asks for push notifications,
                    // PNClientApp.RegistrationIntentService is started as an Android service.
                    // Errors here are ignored and do not fail the reload.
                    if (GlobalVar.StartUp.reqPushNotification)
                    {
                        Intent cmdIntent = new Intent(Xamarin.Forms.Forms.Context, typeof(PNClientApp.RegistrationIntentService));
                        Xamarin.Forms.Forms.Context.StartService(cmdIntent);
                    }
                }
                catch (Exception ex)
                {

                }
            }
            #endregion

            #region housekeeping file renewal
            if (!IsError)
            {
                try
                {
                    // The background image in documentsPath is reused unless renewwp is set or no
                    // local copy exists. In those cases it is downloaded from bgImgUrl, if that is
                    // non-empty, and renewWp = 0 is reported through GlobalJSon.getData. If there
                    // is neither a local copy nor a URL, bgImgFile keeps its previous value. Any
                    // failure blanks bgImgFile without setting IsError.
                    bool isNewFileDl = true;
                    string localFilePath = Path.Combine(GlobalVar.documentsPath, GlobalVar.filenameMainMenuBG);
                    if (!GlobalVar.StartUp.renewwp)
                    {
                        if (File.Exists(localFilePath))
                        {
                            GlobalVar.bgImgFile = localFilePath;
                            isNewFileDl = false;
                        }
                    }

                    if ((!string.IsNullOrEmpty(GlobalVar.StartUp.bgImgUrl)) & isNewFileDl)
                    {
                        GlobalVar.bgImgFile = localFilePath;
                        using WebClient prvWc = new WebClient();
                        byte[] binData = prvWc.DownloadData(GlobalVar.StartUp.bgImgUrl);
                        if (File.Exists(GlobalVar.bgImgFile))
                        {
                            File.Delete(GlobalVar.bgImgFile);
                        }
                        File.WriteAllBytes(GlobalVar.bgImgFile, binData);
                        prvWc.Dispose();
                        GlobalJSon.getData(new DataStruc_StatusDownload()
                        {
                            renewWp = 0
                        });
                    }
                }
                catch
                {
                    GlobalVar.bgImgFile = "";
                }
            }
            #endregion

            #region load menuitem and download file
            if (!IsError)
            {
                // Menu JSON is fetched from StartUp.menuitemurl when menudata.txt is missing or
                // renewApp is set, and renewApp = 0 is then reported. Either way, the file is read
                // back from disk, decrypted with myEncryption.StringCipher and deserialized into
                // GlobalVar.mnuItemData. A failed download, read, decrypt or parse sets IsError.
                string xmlPath = GlobalVar.StartUp.menuitemurl;
                GlobalVar.menuItemPath = Path.Combine(GlobalVar.documentsPath, "menudata.txt");
                try
                {
                    bool need2renewMenuData = false;
                    if ((!File.Exists(GlobalVar.menuItemPath)) | GlobalVar.StartUp.renewApp)
                    {
                        need2renewMenuData = true;
                    }
                    if (need2renewMenuData)
                    {
                        using WebClient prvWc = new WebClient();
                        byte[] binData = prvWc.DownloadData(xmlPath);
                        File.WriteAllBytes(GlobalVar.menuItemPath, binData);
                        prvWc.Dispose();
                        GlobalJSon.getData(new DataStruc_StatusDownload()
                        {
                            renewApp = 0
                        });
                    }
                    FileStream fileStream = new FileStream(GlobalVar.menuItemPath, FileMode.Open);
                    System.IO.StreamReader fileStreamReader = new StreamReader(fileStream);
                    string mnudatajson = fileStreamReader.ReadToEnd();
                    fileStreamReader.Close();
                    fileStreamReader.Dispose();
                    fileStream.Close();
                    fileStream.Dispose();
                    mnudatajson = myEncryption.StringCipher.Decrypt(mnudatajson, "");
                    GlobalVar.mnuItemData = Newtonsoft.Json.JsonConvert.DeserializeObject<MenuDataItem[]>(mnudatajson);
                }
                catch (Exception ex)
                {
                    IsError = true;
                    GlobalFunc.DisplayMessage("System", "LoadMenuItem: " + ex.Message);
                }
            }
            #endregion

            #region downloading menuitem logo picture
            if (!IsError)
            {
                // Icons are cached only for layout values greater than zero that are neither
                // MasterDetail nor MasterDetailJSon.
                if (GlobalVar.StartUp.layout > 0 && ((GlobalVar.StartUp.layout != GlobalVar.enum_Layout.MasterDetail) && (GlobalVar.StartUp.layout != GlobalVar.enum_Layout.MasterDetailJSon)))
                {
                    try
                    {
                        int index = 0;
                        foreach (MenuDataItem itm in GlobalVar.mnuItemData)
                        {
                            itm.menuNoCount = index.ToString();
                            string strLocalIconPath = "";
                            #region logo
                            try
                            {
                                if (!string.IsNullOrEmpty(itm.logo))
                                {
                                    strLocalIconPath = Path.Combine(GlobalVar.documentsPath, "tablogo" + itm.menuNoCount + ".png");
                                    if ((!File.Exists(strLocalIconPath)) | GlobalVar.StartUp.renewApp)
                                    {
                                        using WebClient prvWc = new WebClient();
                                        byte[] binData = prvWc.DownloadData(itm.logo);
                                        if (File.Exists(strLocalIconPath))
                                        {
                                            File.Delete(strLocalIconPath);
                                        }
                                        File.WriteAllBytes(strLocalIconPath, binData);
                                        prvWc.Dispose();
                                    }
                                    itm.logo = strLocalIconPath;
                                }
                            }
                            catch (Exception ex)
                            {
                                // At this point itm.logo still holds the URL, since the assignment
                                // to the local path did not run. Only this one field is cleared;
                                // the other icons and items carry on.
                                GlobalFunc.DisplayMessage("System", "DownloadLogo: " + ex.Message + "{localIconPath=" + strLocalIconPath + "},{url=" + itm.logo + "}");
                                itm.logo = "";
                            }
                            #endregion
                            #region logox2
                            try
                            {
                                string strLocalx2IconPath = "";
                                if (!string.IsNullOrEmpty(itm.logox2))
                                {
                                    strLocalx2IconPath = Path.Combine(GlobalVar.documentsPath, "tablogo" + itm.menuNoCount + "@x2.png");
                                    if ((!File.Exists(strLocalx2IconPath)) | GlobalVar.StartUp.renewApp)
                                    {
                                        using WebClient prvWc = new WebClient();
                                        byte[] binData = prvWc.DownloadData(itm.logox2);
                                        if (File.Exists(strLocalx2IconPath))
                                        {
                                            File.Delete(strLocalx2IconPath);
                                        }
                                        File.WriteAllBytes(strLocalx2IconPath, binData);
                                        prvWc.Dispose();
                                    }
                                    // GlobalVar.mnuItemData[index] is the same object as itm,
                                    // because index follows the foreach position and MenuDataItem
                                    // is a reference type; its fields are assigned through the
                                    // foreach variable.
                                    GlobalVar.mnuItemData[index].logox2 = strLocalx2IconPath;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunc.DisplayMessage("System", "DownloadLogo@x2: " + ex.Message);
                                itm.logox2 = "";
                            }
                            #endregion
                            #region righticon
                            try
                            {
                                string strLocalRightIconPath = "";
                                if (!string.IsNullOrEmpty(itm.righticon))
                                {
                                    strLocalRightIconPath = Path.Combine(GlobalVar.documentsPath, "tabRightIcon" + itm.menuNoCount + ".png");
                                    if ((!File.Exists(strLocalRightIconPath)) | GlobalVar.StartUp.renewApp)
                                    {
                                        using WebClient prvWc = new WebClient();
                                        byte[] binData = prvWc.DownloadData(itm.righticon);
                                        if (File.Exists(strLocalRightIconPath))
                                        {
                                            File.Delete(strLocalRightIconPath);
                                        }
                                        File.WriteAllBytes(strLocalRightIconPath, binData);
                                        prvWc.Dispose();
                                    }
                                    GlobalVar.mnuItemData[index].righticon = strLocalRightIconPath;
                                }
                            }
                            catch (Exception ex)
                            {
                                GlobalFunc.DisplayMessage("System", "DownloadRightIcon: " + ex.Message);
                                itm.righticon = "";
                            }
                            #endregion
                            index++;
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch handles exceptions raised outside the per-icon handlers, such
                        // as GlobalVar.mnuItemData being null after deserializing a JSON null, and
                        // they fail the reload.
                        IsError = true;
                        GlobalFunc.DisplayMessage("System", "Xml2MenuDataItem: " + ex.Message);
                    }
                }
            }
            #endregion

            // Failures of push registration and of the background image are not counted here.
            return !IsError;
        }

        /// <summary>
        /// The same count goes out as two different launcher broadcasts; a broadcast that no
        /// receiver listens for has no effect.
        /// </summary>
        public static void setBadge(Context context, int count)
        {
            setBadgeSamsung(context, count);
            setBadgeSony(context, count);
        }

        /// <summary>
        /// GlobalVar.badgeCount is reset before a zero badge is sent through both broadcasts.
        /// </summary>
        public static void clearBadge(Context context)
        {
            GlobalVar.badgeCount = 0;
            setBadgeSamsung(context, 0);
            clearBadgeSony(context);
        }

        private static void setBadgeSamsung(Context context, int count)
        {
            // The class-name extra comes from Xamarin.Forms.Forms.Context's Java class, not from
            // the context argument; a null name returns without broadcasting.
            string launcherClassName = Xamarin.Forms.Forms.Context.Class.Name;
            if (launcherClassName == null)
            {
                return;//should run on android device only
            }

            // Don't use launcherClassName with the "Badge Count" bundle key, as shown in the AOSP example (it will break things)
            var intent = new Intent("android.intent.action.BADGE_COUNT_UPDATE");
            intent.PutExtra("badge_count", count);
            intent.PutExtra("badge_count_package_name", context.PackageName);
            intent.PutExtra("badge_count_class_name", launcherClassName);

            context.SendBroadcast(intent);
        }

        private static void setBadgeSony(Context context, int count)
        {
            // Like setBadgeSamsung, this reads the class name from Forms.Context. The count is
            // sent as a string message with SHOW_MESSAGE set to true.
            String launcherClassName = Xamarin.Forms.Forms.Context.Class.Name;
            if (launcherClassName == null)
            {
                return;//should run on android device only
            }

            Intent intent = new Intent();
            intent.SetAction("com.sonyericsson.home.action.UPDATE_BADGE");
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.ACTIVITY_NAME", launcherClassName);
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.SHOW_MESSAGE", true);// Always show message on Sony device.
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.MESSAGE", count.ToString()); // Message shown next to the badge.
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.PACKAGE_NAME", context.PackageName);

            context.SendBroadcast(intent);
        }

        private static void clearBadgeSony(Context context)
        {
            // Unlike setBadgeSony, the class name comes from the context argument. SHOW_MESSAGE is
            // false and the message is "0".
            String launcherClassName = context.Class.Name;
            if (launcherClassName == null)
            {
                return;//should run on android device only
            }

            Intent intent = new Intent();
            intent.SetAction("com.sonyericsson.home.action.UPDATE_BADGE");
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.ACTIVITY_NAME", launcherClassName);
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.SHOW_MESSAGE", false);
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.MESSAGE", "0"); // Message to clear as badge
            intent.PutExtra("com.sonyericsson.home.intent.extra.badge.PACKAGE_NAME", context.PackageName);

            context.SendBroadcast(intent);
        }

        /// <summary>
        /// Shows an Android AlertDialog on the main thread. The returned task completes only when
        /// the dialog is dismissed, which includes pressing OK, whose handler is empty. Title,
        /// message and button label pass through TallaRia.Extension.t first. The calls in this file
        /// do not await the task, so their callers carry on at once.
        /// </summary>
        public static async System.Threading.Tasks.Task DisplayMessage(string title, string message)
        {
            var messageCompletionSource = new System.Threading.Tasks.TaskCompletionSource<int>();
            // The context is captured on the calling thread before the dialog work is posted.
            Context contx = Xamarin.Forms.Forms.Context;
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() => {
                var dialog = new global::Android.App.AlertDialog.Builder(contx).Create();
                dialog.DismissEvent += (sender, e) =>
                {
                    messageCompletionSource.SetResult(1);
                };
                dialog.SetTitle(TallaRia.Extension.t(title));
                dialog.SetIcon(global::Android.Resource.Drawable.SymDefAppIcon);
                dialog.SetMessage(TallaRia.Extension.t(message));
                dialog.SetButton(TallaRia.Extension.t("OK"), (s, ev) => {
                });
                dialog.Show();
            });
            await messageCompletionSource.Task;
        }

        /// <summary>
        /// While the app is active a dialog is shown instead. Otherwise a system notification with
        /// sound and vibration is posted; it auto-cancels and, when tapped, opens
        /// SydeVia.MainActivity through a OneShot pending intent. Reusing a notificationId replaces
        /// the earlier notification with that id.
        /// </summary>
        public static void localNotification(int notificationId, string strTitle, string strMessage)
        {
            if (GlobalVar.IsAppActive)
            {
                GlobalFunc.DisplayMessage(strTitle, strMessage);
            }
            else
            {
                var alert = new global::Android.App.Notification.Builder(Xamarin.Forms.Forms.Context)
                    .SetAutoCancel(true)
                    .SetContentTitle(strTitle)
                    .SetContentText(strMessage)
                    .SetDefaults(global::Android.App.NotificationDefaults.Sound | global::Android.App.NotificationDefaults.Vibrate)
                    .SetSmallIcon(global::Android.Resource.Drawable.SymDefAppIcon);

                var resultIntent = new global::Android.Content.Intent(Xamarin.Forms.Forms.Context, typeof(SydeVia.MainActivity));
                var pendingIntent = global::Android.App.PendingIntent.GetActivity(Xamarin.Forms.Forms.Context, 0, resultIntent, global::Android.App.PendingIntentFlags.OneShot);
                alert.SetContentIntent(pendingIntent);
                
                var notification = alert.Build();
                var notificationManager = Xamarin.Forms.Forms.Context.GetSystemService(global::Android.Content.Context.NotificationService) as global::Android.App.NotificationManager;
                notificationManager.Notify(notificationId, notification);
            }

        }

        /// <summary>
        /// Synchronous GET that returns the whole response body as a string. It blocks the caller,
        /// and WebRequest.GetResponse throws WebException on network or HTTP errors.
        /// </summary>
        public static string getHttpData(string strUrl)
        {
            using WebResponse webResponse = System.Net.WebRequest.Create(strUrl).GetResponse();
            using var appServerRespDataStream = new StreamReader(webResponse.GetResponseStream());
            string strResult = appServerRespDataStream.ReadToEnd();
            appServerRespDataStream.Close();
            appServerRespDataStream.Dispose();
            webResponse.Close();
            webResponse.Dispose();
            return strResult;
        }

        /// <summary>
        /// Parses RRGGBB or RRGGBBAA, with every # stripped first, into a Color. Null, empty or any
        /// other length gives black. For example, "#FF8000" gives R=255, G=128, B=0 through
        /// FromRgb, and "FF800080" adds alpha 128 through FromRgba. A string of the right length
        /// with non-hex characters makes int.Parse throw FormatException.
        /// </summary>
        public static Xamarin.Forms.Color HexColorCode2Color(string strHexColorCode)
        {
            if (string.IsNullOrEmpty(strHexColorCode))
            {
                return Xamarin.Forms.Color.Black;
            }

            strHexColorCode = strHexColorCode.Replace("#", "");
            if ((strHexColorCode.Length == 6) || (strHexColorCode.Length == 8))
            {
                string sR = (strHexColorCode.Substring(0, 2));
                string sG = (strHexColorCode.Substring(2, 2));
                string sB = (strHexColorCode.Substring(4, 2));
                string sAlpha = "";
                if (strHexColorCode.Length >= 8)
                {
                    sAlpha = (strHexColorCode.Substring(6, 2));
                }

                int nR = int.Parse(sR, System.Globalization.NumberStyles.HexNumber);
                int nG = int.Parse(sG, System.Globalization.NumberStyles.HexNumber);
                int nB = int.Parse(sB, System.Globalization.NumberStyles.HexNumber);
                if (sAlpha != "")
                {
                    int nA = int.Parse(sAlpha, System.Globalization.NumberStyles.HexNumber);
                    return Xamarin.Forms.Color.FromRgba(nR, nG, nB, nA);
                }
                else
                {
                    return Xamarin.Forms.Color.FromRgb(nR, nG, nB);
                }
            }
            else
            {
                return Xamarin.Forms.Color.Black;
            }
        }

        /// <summary>
        /// Extension method on string. Text holding both ':' and ';' anywhere is rejected first, so
        /// "a:b;c" is false. Otherwise the unanchored regex only needs an http or https address
        /// somewhere in the text, so surrounding words still pass. Null text throws
        /// NullReferenceException.
        /// </summary>
        public static bool IsValidUrl(this string text)
        {
            if ((text.IndexOf(":") >= 0) && (text.IndexOf(";") >= 0))
            {
                return false;
            }
            var regex = new System.Text.RegularExpressions.Regex("http(s)?://([\\w-]+\\.)+[\\w-]+(/[\\w- ./?%&=]*)?");
            return regex.IsMatch(text);
        }


        /// <summary>
        /// Returns true at once while GlobalVar.GUIDMMSS is set. Otherwise it sends a
        /// DataStruc_Login with device details and the current thread's culture name through
        /// GlobalJSon.getData and stores the returned GUIDMMSS. A null response gives a generic
        /// retry message, and a WebException gives its own message; other exceptions reach the
        /// caller. A response with an empty GUIDMMSS still returns true, but the next call logs in
        /// again.
        /// </summary>
        public static bool performLogin(out string strErrMessage)
        {
            strErrMessage = "";
            if (!String.IsNullOrEmpty(GlobalVar.GUIDMMSS))
            {
                return true;
            }
            bool isError = false;

            try
            {

                DataStruc_LoginResp loginResp = GlobalJSon.getData(new DataStruc_Login()
                {
                    DeviceUDID = GlobalVar.deviceId,
                    ScreenWidth = GlobalVar.screenWidth,
                    ScreenHeight = GlobalVar.screenHeight,
                    OsType = GlobalVar.OSType,
                    OsVersion = GlobalVar.OSVersion,
                    Language = System.Threading.Thread.CurrentThread.CurrentCulture.Name,
                    DeviceUserInterface = GlobalVar.DeviceUserInterface
                });
                if (loginResp != null)
                {
                    GlobalVar.GUIDMMSS = loginResp.GUIDMMSS;
                }
                else
                {
                    strErrMessage = "Please try again later.";
                    isError = true;
                }
            }
            catch (WebException ex)
            {
                strErrMessage = ex.Message;
                isError = true;
            }
            return !isError;
        }
    }
}
