/*
 * Plain data classes for the app's exchanges with its server and for its list and menu screens.
 * Each request class carries a readonly func string naming its message type. Several request
 * classes also copy GlobalVar values such as deviceId, GUIDMMSS and APPID when they are
 * constructed. Every response class derives from DataStruc_GenericResponse and so inherits its
 * status and error fields. Only lstitm has logic: its setters for tt, ttcolor and desccolor also
 * update derived properties.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Xamarin.Forms;
using Exx.Services;
using Tortarex;

namespace Tortarex
{
	/// <summary>
	/// Settings for a list of lstitm entries; hur starts true and rh starts at 50 unless assigned.
	/// </summary>
	public class lstm
	{
		public bool hur = true;
		public int rh = 50;
		public bool hideHeader;
		public string startupUrlComm;
		public bool ons;
		public string sph;
		public string tt;
		public bool gp;
		public List<lstitm> itms;
		public lstm() {}
	}

	/// <summary>
	/// Setting tt, ttcolor or desccolor also refreshes NameSort, ttTextColor or descTextColor.
	/// Those derived properties have public setters too, so assigning them directly can leave them
	/// out of step with the source strings.
	/// </summary>
	public class lstitm
	{
		private string m_tt;
		private string m_ttcolor;
		private string m_desccolor;
		public Color ttTextColor { get; set; }
		public Color descTextColor { get; set; }
		public string NameSort { get; set; }
		public string urlComm { get; set; }
		public string imgurl { get; set; }
		public int iconWidth { get; set; }
		public int iconHeight { get; set; }

		public string tt { 
			get {
				return m_tt;
			} 
			// NameSort becomes the upper-cased first character, so "apple" gives "A". A null,
			// empty or all-whitespace title gives "?". A title with a leading space, such as " x",
			// gives a single space.
			set { 
				m_tt = value; 
				if (string.IsNullOrWhiteSpace(m_tt) || m_tt.Length == 0) {
					this.NameSort = "?";
					return;
				} else {
					this.NameSort = m_tt[0].ToString().ToUpper();
				}
			}
		}
		public int ttsize { get; set; }
		public string ttcolor { 
			get{ return m_ttcolor; }
			// The hex string is parsed by Color.FromHex on every assignment, so ttTextColor always
			// follows the last value set here.
			set { m_ttcolor = value; ttTextColor = Color.FromHex(m_ttcolor); } 
		}
		public string ttfont { get; set; }
		public string desc { get; set; }
		public int descsize { get; set; }
		public string desccolor {
			get{ return m_desccolor; }
			// Works like ttcolor, but updates descTextColor.
			set { m_desccolor = value; descTextColor = Color.FromHex(m_desccolor); } 
		}
		public string descfont { get; set; }
		public string Guid { get; set; }
		public bool stap { get; set; }
		public decimal Price { get; set; }
		public lstitm(){}
	}

	/// <summary>
	/// Most settings here, even sizes, widths and flags such as namefontsize or scroll, are kept as
	/// strings, so any numeric use needs parsing.
	/// </summary>
	public class MenuDataItem
	{
		public string loadingText = "Loading ...";
		public string moduleId;
		public string name;
		public string namefont;
		public string namefontsize;
		public string namefontcolor;
		public string desc;
		public string descfont;
		public string descfontsize;
		public string descfontcolor;
		public string bviconbgcolor;
		public string bvStrokeColor;
		public string bvStrokeThickness;
		public string bvCornerRadius;
		public string selectedeffectenabled; //(1-stroke or 2-fill) can click highlight effect 
		public string selectedbgcolor; //e.g. #FFFF0000
		public string selectedbordercolor; //e.g. #FFFF0000
		public string selectedborderwidth;
		public string logo;
		public string logox2;
		public string righticon;
		public string url;

		public string bgimage;

		public bool renewwp;
		public bool renewModule;
		public string scroll;
		public string userInteractionEnabled;
		public string scrollBounces;
		public string scrollBouncesZoom;
		public string badge;
		public string func;
		public string menuNoCount;

		public string ScannerBottomText = "";
		public string ScannerTopText = "";

		public string number;
		public string email;
		public string emailSubject;
		public string emailBody;
		public bool emailIsHTML = false;
		public string buttontext;
		public bool loginRequired;
		public Rectangle Bounds;
		public bool HasNavigationBar = true;
		public bool gpsAlwaysOn;
		public int gpsUpdServerInterval;
	}

	/// <summary>
	/// The field initializers read GlobalVar when the object is constructed. An instance built
	/// before deviceId, GUIDMMSS or APPID are set keeps the earlier values.
	/// </summary>
	public class DataStruc_Scanner_Req
	{
		/// <summary>
		/// Readonly, so the message type cannot change after construction.
		/// </summary>
		public readonly string func = "ScannerReq";
		public string ModuleId;
		public string DeviceUDID = GlobalVar.deviceId;
		public string BarcodeData;
		public string GUIDMMSS = GlobalVar.GUIDMMSS;
		public long AppId = GlobalVar.APPID;
	}

	public class DataStruc_Scanner_Resp : DataStruc_GenericResponse
	{
		public string urlComm;
		public string alertTitle;
		public string alertMsg;
		public string strPassword;
	}

	/// <summary>
	/// Only AppVersion defaults from GlobalVar; the caller must fill DeviceUDID, AppId and the
	/// screen and OS fields.
	/// </summary>
	public class DataStruc_StartUp_Req
	{
		public readonly string func = "StartUpReq";
		public string DeviceUDID;
		public float ScreenWidth;
		public float ScreenHeight;
		public string OsType;
		public string OsVersion;
		public string DeviceUserInterface;
		public string Language;
		public string AppVersion = GlobalVar.APPVer;
		public long AppId;
		public string ClientID;
	}
	/// <summary>
	/// The initialized fields hold their defaults until overwritten. GlobalVar.StartUp starts as a
	/// new instance, so these defaults are its values before any response arrives.
	/// </summary>
	public class DataStruc_StartUp_Resp : DataStruc_GenericResponse
	{
		public GlobalVar.enum_Layout layout;
		public string title;
		public string bgImgUrl;
		public string navirightbuttonimg;
		public string barbgcolor;
		public string bartextcolor;
		public string menuitemurl;
		public int bvTopPadding;
		public string alphaBgColor;

		public GlobalVar.enum_LoginType LoginType;
		public bool LoginNeeded;
		public bool LoginOnStartUp;
		public string LoginURL;
		public string LoginSuccessURL;
		public string LoginLogo;

		public bool menuIconShowText;
		public bool reqPushNotification;
		public bool UseBackground;
		public bool showMsgIfRenewApp;
		public bool renewApp;
		public bool renewwp;
		public bool renewFlash;
		public bool renewMDA;
		public bool renewMDB;
		public string lstViewSepColor;
		public double IdleResetSec;

		public string PNSenderIDs = "YOUR_GCM_SENDER_ID";
		public string startUpPageUrl = "";
		public string loadingText = "Loading ...";
		public string progressBgColor = "#00000080";
		public string progressTextColor = "#f0f0f0";
		public bool VibrateOnClick = true;
		public bool masterPageCache;
		public bool hideMaster = true;
		public float masterPageWidthRatio = 0.8f;
		public float masterPageWidthExtra = 1;
		public int FlashScreenDelaySec = 1;
		public string masterPageUrl = "http://login.portal.example/simv3/app/master.html";
		public string detailPageUrl = "http://login.portal.example/simv3/app/detail.html";
		public string WeiXinAppID;
	}
		
	/// <summary>
	/// Like the other requests, takes device, session and app ids from GlobalVar at construction.
	/// Each renew counter starts at -1 until the caller assigns it.
	/// </summary>
	public class DataStruc_StatusDownload
	{
		public readonly string func = "StatusDownload";
		public string DeviceUDID = GlobalVar.deviceId;
		public string GUIDMMSS = GlobalVar.GUIDMMSS;
		public long AppId = GlobalVar.APPID;
		public string moduleId;
		public int renewApp = -1;
		public int renewWp = -1;
		public int renewFlash = -1;
		public int renewMDA = -1;
		public int renewMDB = -1;
		public int renewModule = -1;
	}

	/// <summary>
	/// regions starts as an empty list, so a new instance never has it null.
	/// gpsUpdServerDistanceMeter defaults to 1.
	/// </summary>
	public class DataStruc_GPSConfig
	{
		public GlobalVar.enum_GPSAuthorizationType RequestAuthorizationType;
		public bool LocationUpdate = false;
		public bool MonitoringSignificantLocation = false;
		public int gpsUpdServerInterval; //sec
		public int gpsUpdServerDistanceMeter = 1;
		public bool MonitoringRegion = false;
		public List<GPSRegion> regions = new List<GPSRegion>();
	}

	/// <summary>
	/// The float literals 0.0f widen to 0.0 doubles. myStatus defaults to Unknown, the enum's zero
	/// member.
	/// </summary>
	public class GPSRegion
	{
		public double latitude = 0.0f;
		public double longitude = 0.0f;
		public double radius = 0.0f;
		public string identifier;
		public string strPromptMessageEntering;
		public string strPromptMessageLeaving;
		public GlobalVar.enum_RegionStatus myStatus;
	}

	public class DataStruc_SetRef_Req
	{
		public readonly string func = "SetRefReq";
		public string ModuleId;
		public string DeviceUDID = GlobalVar.deviceId;
		public string RefKey;
		public string GUIDMMSS = GlobalVar.GUIDMMSS;
		public long AppId = GlobalVar.APPID;
	}

	public class DataStruc_SetRef_Resp : DataStruc_GenericResponse
	{
		public string urlComm;
		public string alertTitle;
		public string alertMsg;
	}

	/// <summary>
	/// annos stays null until assigned, while toolbars starts as an empty list.
	/// </summary>
	public class DataStruc_Map
	{
		public double MapSpanRadiusMeters;
		public DataStruc_MapAnno[] annos;
		public List<CMSToolbarButton> toolbars = new List<CMSToolbarButton>();
	}

	public class DataStruc_MapAnno
	{
		public double lat;
		public double lon;
		public string title;
		public string subtitle;
		public string tel;
		public string email;
		public string contactName;
		public string fax;
	}

	/// <summary>
	/// Unlike DataStruc_StartUp_Req, AppVersion is fixed at "0.1" here rather than read from
	/// GlobalVar.APPVer.
	/// </summary>
	public class DataStruc_Login
	{
		public readonly string func = "login";
		public string DeviceUDID;
		public float ScreenWidth;
		public float ScreenHeight;
		public string OsType;
		public string OsVersion;
		public string DeviceUserInterface;
		public string Language;
		public long AppId = GlobalVar.APPID;
		public string ClientID = "www.client.example";
		public string AppVersion = "0.1";
	}
		
	/// <summary>
	/// Carries a GUIDMMSS string. Other request classes read GlobalVar.GUIDMMSS when they are
	/// constructed.
	/// </summary>
	public class DataStruc_LoginResp : DataStruc_GenericResponse
	{
		public string GUIDMMSS;
	}

	/// <summary>
	/// Has no GlobalVar defaults, so DeviceUDID and GUIDMMSS must be set by the caller. Timestamp
	/// is DateTime.MinValue until assigned. GlobalVar.gpsdata holds one shared instance.
	/// </summary>
	public class DataStruc_GPSData
	{
		public readonly string func = "SaveGPSData";
		public string DeviceUDID;
		public string GUIDMMSS;
		public double Altitude;
		public double Longitude;
		public double Latitude;
		public double Course;
		public double Speed;
		public DateTime Timestamp;
	}

	public class DataStruc_AppIDReq
	{
		public readonly string func = "AppIDReq";
		public string APPIDKEY;
	}

	/// <summary>
	/// Returns the numeric APPID that matches the APPIDKEY sent by DataStruc_AppIDReq.
	/// </summary>
	public class DataStruc_AppIDResp : DataStruc_GenericResponse
	{
		public long APPID;
	}

	public class DataStruc_ClientList
	{
		public string AppName;
		public long AppId;
		public string AppLogoUrl;
	}
	/// <summary>
	/// AppId and language are copied from GlobalVar at construction; language is "en" unless
	/// GlobalVar.LanguageName was changed first.
	/// </summary>
	public class DataStruc_AgentSettingsReq
	{
		public readonly string func = "AgentSettingsReq";
		public string domain;
		public string username;
		public string password;
		public long AppId = GlobalVar.APPID;
		public string language = GlobalVar.LanguageName;
	}

	/// <summary>
	/// AppInfo lists one DataStruc_ClientList per app, each with its name, id and logo URL.
	/// </summary>
	public class DataStruc_AgentSettingsResp : DataStruc_GenericResponse
	{
		public string logoUrl;
		public DataStruc_ClientList[] AppInfo;
	}

	/// <summary>
	/// APNSDeviceToken starts as an empty string rather than null. DeviceUDID and GUIDMMSS have no
	/// defaults.
	/// </summary>
	public class DataStruc_RegAPNS
	{
		public readonly string func = "RegAPNS";
		public string DeviceUDID;
		public string GUIDMMSS;
		public long AppId = GlobalVar.APPID;
		public string APNSDeviceToken = "";
	}

	/// <summary>
	/// Sends a document number and status string along with the ids copied from GlobalVar at
	/// construction.
	/// </summary>
	public class DataStruc_UpdtPaymentStatus
	{
		public readonly string func = "UpdtPaymentStatus";
		public string DeviceUDID = GlobalVar.deviceId;
		public string GUIDMMSS = GlobalVar.GUIDMMSS;
		public long AppId = GlobalVar.APPID;
		public string strDocNo;
		public string strStatus;
	}

	/// <summary>
	/// Base class for every response here. errMessage starts empty rather than null, and
	/// showErr2MobileUser starts true.
	/// </summary>
	public class DataStruc_GenericResponse
	{
		public int status;
		public string errMessage = "";
		public bool showErr2MobileUser = true;
	}

}
