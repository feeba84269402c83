using System;
using System.Collections.Generic;
using System.Collections;	// for Hashtable
using Android.Locations;
using Xamarin.Forms;
using Plugin.Permissions;
using TallaRia;

namespace Tortarex
{

public static class GlobalVar
{
	public enum enum_Layout {
		List = 1
		, Icon
		, MasterDetail
		, Carousel
		, BoxViewIcon
		, BoxViewList
		, TabbedTop
		, TabbedBottom
		, SideIconLeft
		, SideIconRight
		, MasterDetailJSon
	}

	public enum enum_GPSAuthorizationType {
		AlwaysAuthorization = 1,
		WhenInUseAuthorization
	}

	public enum enum_RegionStatus
	{
		Unknown
		,Inside_Region
		,Outside_Region
	}

	public enum enum_AppType {
		AgentApp = 1
		,EndUserApp
	}


	#region "CMS Server Setting"
	#if DEBUG
	public const enum_AppType AppType = enum_AppType.EndUserApp;
	public const string CMSServerDomain = "cms.appserver.example";
	public const string APIServerDomain = "api.appserver.example";
	#else
	public const enum_AppType AppType = enum_AppType.EndUserApp;
	public const string CMSServerDomain = "cms.appserver.example";
	public const string APIServerDomain = "api.appserver.example";
	#endif
	public const long AgentAppId = 79;
	#endregion

	public const string enc_Passw = "YOUR_ENCRYPTION_KEY";

	public enum enum_LoginType {
		DeviceIDLogin = 1
		,WebLogin
		,OneTimeSMSActivation
		,NativeLogin
	}

	public static float screenWidth;
	public static float screenHeight;
	public static float screenPixelWidth;
	public static float screenPixelHeight;
	public static float DisplayDensity;

	public static Android.Locations.LocationManager gLocMgr;
	public const string filenameMainMenuBG = "mainmenubg.png";
	public static DateTime dtEnteringBackground;
	public static MasterDetailPage masterPage;
	public static Application mainApp;
	public const string vStrTortarexAPIURL = "http://api.appserver.example/api";

	public enum enum_WebServiceMsgType {
		StartUp = 1
		,Login
		,RegAPNS
		,SaveGPSData
		,GetAgentSettings
		,GetAppId
		,StatusDownload
		,Scanner
		,SetRef
		,NLogin
		,NForgotPw
		,NReg1
		,NReg2
		,UpdtPaymentStatus

	}

	public static string bgImgFile;
	public static long APPID = 0;
	public static string APPVer = "1.0";
	public static string LanguageName = "en";
	public static string GUIDMMSS = "";
	public static string APNSDeviceToken = "";
	public static string deviceId = "";
	public static string documentsPathBase = "";
	public static string documentsPath = "";
	/// <summary>
	/// phone or tablet? (maybe)
	/// </summary>
	public static string DeviceUserInterface = "";
	public static string OSType = "Android";	// "Android" or "iOS"
	public static string OSVersion = "";
	public static string AppVersion = "";
	public static string strMobileNo = "";
	public static string strEmail = "";
	public static string strCustName = "";
	public static bool IsAppActive = false;
	public static bool IsCurrentTitleBarExisting = false;
	public static bool previousTitleBarExisting = false;
	public static bool mod11Enabled= false;

	public const string HostCheck = "http://www.baidu.com";
	public const string Msg_NoInternetTitle = "No Internet!";
	public const string Msg_NoInternet = "No working Internet connection is found.";

	public static GPSHelper gpsHelper = new GPSHelper();
	public static DataStruc_GPSConfig gpsConfig = null;
	public static DataStruc_GPSData gpsdata = new DataStruc_GPSData();
	public static clsShoppingCartManager clsCartManager = null;
	public static Hashtable language = new Hashtable();

	public static DataStruc_StartUp_Resp StartUp = new DataStruc_StartUp_Resp();

	public static MenuDataItem[] mnuItemData = null;

	public static DataStruc_Map dsMap = null;
	public static int badgeCount = 0;
	public static bool IsLocationManagerStarted = false;
	
	public static bool IsFirstLaunching = true;

	public static NavigationPage mainNav = null;

	public static DataStruc_AgentSettingsResp agentSettings = null;
	public static string FlashImgURL = "";
	public static string FlashImgPath = "";

	public static string masterPagePath = "";

	public static string detailPagePath = "";


	public static string menuItemPath = "";
	public static bool refreshAppConfigDone = false;
}

}
