/*
 * Turns navigation URLs from embedded web content into app actions. Each URL is split on ';', and
 * each "mbzmod:" command either matches a query-style verb handled inside
 * page_UrlComm_LinkClicked_WithFormData, or has the bare "mbzmod:word" form, which runs a menu
 * action or opens the menu item named by word. InitView builds an AbsoluteLayout that holds an
 * item stack under a progress overlay. progressReporter, cancellationTokenSource, pgBar,
 * lblProgress and progressStack are the shared state that GetBytes, GetBytesPOST and
 * downloadImage2Bytes report into while the izv? and cp? commands wait. Much of the flow reads and
 * writes GlobalVar state: the session GUIDMMSS, the cart manager, the master page and the
 * title-bar flags.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Exx.Services.Platform;
using TallaRia;
using Newtonsoft.Json;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using WeChatXForms;
using WeChatXForms.Droid;
using Xamarin.Forms;
using ZXing.Mobile;
namespace Tortarex
{
	/// <summary>
	/// The public fields are set and read by code that creates or derives from this page. The
	/// constructor runs InitView, so the layout and the download progress plumbing exist as soon as
	/// an instance does.
	/// </summary>
	public class page_UrlComm : ContentPage
	{
		/// <summary>
		/// Page model whose items tree buynow? and addcart? search with getControlIdValue to read
		/// the options the user picked. It must be set before either command runs.
		/// </summary>
		public eCommMainPage mainPage;
		/// <summary>
		/// Cart toolbar item. After addcart? puts a product in a cart, its Badge is set to the
		/// quantity that cart now holds. The update is skipped while this is null.
		/// </summary>
		public Exx.Services.CustomControls.ToolbarItemWithBadge tbCart;
		/// <summary>
		/// Root layout assigned to Content. itemStack is added first and progressStack second, so
		/// the overlay sits above the items.
		/// </summary>
		public AbsoluteLayout mainBoard;
		/// <summary>
		/// progressStack is the overlay that izv? and cp? show while a download runs and hide
		/// afterwards. The command handler's error catch hides it as well.
		/// </summary>
		public StackLayout itemStack, progressStack;
		public ProgressBar pgBar;
		public Label lblProgress;
		/// <summary>
		/// Passed to every download helper. Each chunk a helper reads becomes one ProgressChanged
		/// call, which updates pgBar and lblProgress.
		/// </summary>
		public Progress<DownloadBytesProgress> progressReporter;
		/// <summary>
		/// Its token is handed to each download the commands start, and the helpers check it after
		/// every chunk.
		/// </summary>
		public CancellationTokenSource cancellationTokenSource;
		/// <summary>
		/// When set, its loadingText replaces the start-up loading text in lblProgress, both
		/// initially and in each progress update.
		/// </summary>
		public MenuDataItem m_mnuItem;
		public string m_Url;
		/// <summary>
		/// When not blank, cp? downloads go through GetBytesPOST, sending this header name with
		/// m_PostData as its value, instead of GetBytes.
		/// </summary>
		public string m_PostKey;
		public string m_PostData;
		/// <summary>
		/// Read by InitView to find the menu item that decides the navigation bar and whether a
		/// silent login is tried.
		/// </summary>
		public long m_moduleId;
		/// <summary>
		/// Chosen in InitView and applied by refreshNavigationBar each time the page appears.
		/// </summary>
		public bool HasNavigationBar;
		/// <summary>
		/// Works like GetBytes, except that postkey and postdata go out as one extra request header
		/// named postkey. The body is fetched with the same OpenReadTaskAsync call, and no request
		/// body is written. Any failure, cancellation included, reaches the caller.
		/// </summary>
		public async Task<string> GetBytesPOST(string url, string postkey, string postdata, CancellationToken cancelToken, IProgress<DownloadBytesProgress> progressIndicator) {
			int receivedBytes = 0;
			int totalBytes = -1;
			// The using declaration disposes the client when the method leaves, whether by return
			// or by exception.
			using var client = new WebClient();
			client.Headers.Add (postkey, postdata);
			String strDataReceived = "";
			try {
				using (Stream stream = await client.OpenReadTaskAsync (url)) {
					byte[] buffer = new byte[256];
					// If the Content-Length header is missing or is not a number, TryParse writes
					// 0 into totalBytes, replacing the -1. Every progress report then carries 0 as
					// its total.
					int.TryParse (client.ResponseHeaders [HttpResponseHeader.ContentLength], out totalBytes);

					// ReadAsync returns at most 256 bytes per call and returns 0 only at the end
					// of the stream, which ends the loop. For example, a 600-byte body might
					// arrive as 256, 256 and 88 bytes, giving reports of 256, 512 and 600 bytes
					// received.
					while (true) {
						int len = await stream.ReadAsync(buffer, 0, buffer.Length);
						if (len== 0) {
							await Task.Yield();
							break;
						}
						// Each chunk is decoded by itself with Encoding.ASCII and appended, so the
						// body is expected to be ASCII text, such as the encrypted payload that
						// cp? later decrypts.
						strDataReceived += System.Text.Encoding.ASCII.GetString (buffer, 0, len);
						receivedBytes += len;

						// Cancellation is checked after the chunk is appended but before it is
						// reported. A cancelled read therefore throws OperationCanceledException
						// to the caller without reporting that last chunk.
						cancelToken.ThrowIfCancellationRequested ();

						// A null progressIndicator is allowed and simply means no reports.
						if (progressIndicator != null) {
							DownloadBytesProgress i = new DownloadBytesProgress (url, receivedBytes, totalBytes);
							progressIndicator.Report (i);
						}
					}
				}

				return strDataReceived;
			} catch {
				throw;	// the command's handler shows what went wrong
			}
		}
		/// <summary>
		/// Downloads url with a plain WebClient read and returns the whole body as one string. cp?
		/// uses it when m_PostKey is blank. Errors, cancellation included, propagate to the caller.
		/// </summary>
		public async Task<string> GetBytes(string url, CancellationToken cancelToken, IProgress<DownloadBytesProgress> progressIndicator) {
			int receivedBytes = 0;
			int totalBytes = -1;
			using var client = new WebClient();
			String strDataReceived = "";
			try {
				using (Stream stream = await client.OpenReadTaskAsync (url)) {
					byte[] buffer = new byte[256];
					// As in GetBytesPOST, a missing or non-numeric Content-Length leaves
					// totalBytes at 0 for every report.
					int.TryParse (client.ResponseHeaders [HttpResponseHeader.ContentLength], out totalBytes);

					while (true) {
						int len = await stream.ReadAsync(buffer, 0, buffer.Length);
						if (len== 0) {
							await Task.Yield();
							break;
						}
						strDataReceived += System.Text.Encoding.ASCII.GetString (buffer, 0, len);
						receivedBytes += len;

						cancelToken.ThrowIfCancellationRequested ();

						if (progressIndicator != null) {
							DownloadBytesProgress i = new DownloadBytesProgress (url, receivedBytes, totalBytes);
							progressIndicator.Report (i);
						}
					}
				}

				return strDataReceived;
			} catch {
				throw;	// the command's handler shows what went wrong
			}
		}
		/// <summary>
		/// Downloads url into a MemoryStream in chunks of up to 1024 bytes and returns the
		/// collected bytes. It reports progress after each chunk, the same way the string helpers
		/// do.
		/// </summary>
		public async Task<byte[]> downloadImage2Bytes(string url, CancellationToken cancelToken, IProgress<DownloadBytesProgress> progressIndicator) {
			int receivedBytes = 0;
			int totalBytes = -1;
			using var client = new WebClient();
			MemoryStream ms = new MemoryStream();
			try {
				using (Stream stream = await client.OpenReadTaskAsync (url)) {
					byte[] buffer = new byte[1024];
					int.TryParse (client.ResponseHeaders [HttpResponseHeader.ContentLength], out totalBytes);

					while (true) {
						int len = await stream.ReadAsync(buffer, 0, buffer.Length);
						if (len== 0) {
							await Task.Yield();
							break;
						}
						ms.Write (buffer, 0, len);
						receivedBytes += len;

						// A cancelled token throws here, and the catch below turns that into a
						// null result.
						cancelToken.ThrowIfCancellationRequested ();

						if (progressIndicator != null) {
							DownloadBytesProgress i = new DownloadBytesProgress (url, receivedBytes, totalBytes);
							progressIndicator.Report (i);
						}
					}
				}
				// ToArray returns exactly the bytes written, not the stream's spare capacity.
				return ms.ToArray();
			} catch {
				return null;
			}
		}
		/// <summary>
		/// Maps the reply string from the payment call to one of five known status codes by
		/// searching for each code's digits in turn. A reply holding none of them leaves
		/// resultStatus at whatever AlipayResp starts with.
		/// </summary>
		AlipayResp interpretAlipayResponseCode(string inputString) {
			var tmpAlipayResp = new AlipayResp ();
			// only the resultStatus={...} part of the SDK's reply holds the code
			var iStatus = inputString.IndexOf ("resultStatus={");
			// Example: for "resultStatus={9000};memo={}", the tag starts at index 0, its 14
			// characters are skipped, and the text up to the next '}' is kept, leaving "9000".
			// Without the tag, the whole input is searched.
			if (iStatus >= 0)
				inputString = inputString.Substring (iStatus + 14, inputString.IndexOf ("}", iStatus) - iStatus - 14);

			// The checks run in this fixed order and the first hit wins, so text containing both
			// 9000 and 6001 counts as 9000.
			if (inputString.IndexOf ("9000") >= 0)
				tmpAlipayResp.resultStatus = 9000;
			else if (inputString.IndexOf ("8000") >= 0)
				tmpAlipayResp.resultStatus = 8000;
			else if (inputString.IndexOf ("4000") >= 0)
				tmpAlipayResp.resultStatus = 4000;
			else if (inputString.IndexOf ("6001") >= 0)
				tmpAlipayResp.resultStatus = 6001;
			else if (inputString.IndexOf ("6002") >= 0)
				tmpAlipayResp.resultStatus = 6002;
			
			return tmpAlipayResp;
		}
		/// <summary>
		/// Builds the page's layout and progress plumbing after settling the cart manager, the
		/// navigation bar choice and an optional silent login. The constructor calls it, so it sees
		/// m_moduleId and m_mnuItem only as they stand during construction.
		/// </summary>
		void InitView()
		{
			// Forces a full garbage collection before the new page's controls are created.
			GC.Collect();
			// The shared cart manager is created on first use here, so clearcart?, addcart? and
			// alipay? find one once any page of this kind exists.
			if (GlobalVar.clsCartManager == null) {
				GlobalVar.clsCartManager = new clsShoppingCartManager();
			}

			if (m_moduleId > 0) {
				var mnuItem = GlobalFunc.getMenuDataItem (m_moduleId.ToString ());
                // In master-detail layouts the bar follows the menu item's own flag, and an
                // unknown item means no bar. Every other layout always shows the bar.
                if (GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetail
                        || GlobalVar.StartUp.layout == GlobalVar.enum_Layout.MasterDetailJSon)
                {
					if (mnuItem != null)
					{
						HasNavigationBar = mnuItem.HasNavigationBar;
					} else {
						HasNavigationBar = false;
					}
				} else {
					HasNavigationBar = true;
				}
                // For an item that needs login, in a set-up where LoginNeeded is false, a device
                // with no GUIDMMSS tries performLogin at once. A failure only shows its message,
                // and the page is still built.
                if (mnuItem != null && mnuItem.loginRequired) {
					string strErrMsg = "";
					if (!GlobalVar.StartUp.LoginNeeded) {
						if (string.IsNullOrEmpty (GlobalVar.GUIDMMSS)) {
							if (!GlobalFunc.performLogin (out strErrMsg)) {
								GlobalFunc.DisplayMessage ("Login", strErrMsg);
							}
						}
					}
				}
			}
			mainBoard = new AbsoluteLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
			};

			itemStack = new StackLayout
			{
				Spacing = 0, Padding = 0, HeightRequest=GlobalVar.screenHeight
			};
			// itemStack starts at the origin and spans the full screen width.
			AbsoluteLayout.SetLayoutBounds(itemStack, new Rectangle(0, 0, GlobalVar.screenWidth, Bounds.Height));
			mainBoard.Children.Add (itemStack);

			var progressAbsLayout = new AbsoluteLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
			};
			pgBar = new ProgressBar {
				Progress = 0.0d
			};
			// The progress bar is half the screen width and keeps its natural height.
			AbsoluteLayout.SetLayoutBounds(pgBar, new Rectangle(0, 0, GlobalVar.screenWidth/2f, AbsoluteLayout.AutoSize));
			progressAbsLayout.Children.Add(pgBar);

			lblProgress = new Label {
				TextColor = Color.White
			};
			// The label starts with the menu item's loading text when one is given, otherwise with
			// the start-up default.
			if (m_mnuItem != null) {
				lblProgress.Text = m_mnuItem.loadingText;
			} else {
				lblProgress.Text = GlobalVar.StartUp.loadingText;
			}

			// Progress<T> raises ProgressChanged through the synchronization context captured when
			// it is created. That happens here, at the same point where the controls it updates
			// are built.
			progressReporter = new Progress<DownloadBytesProgress> ();
			progressReporter.ProgressChanged += (s,e) => {
				// PercentComplete is used as a fraction. pgBar takes it directly, while the label
				// shows it times 100, so 0.5 fills half the bar and appends " (50%)" to the
				// loading text.
				pgBar.Progress = e.PercentComplete;
				string strDLProgress = " (" + (e.PercentComplete*100f).ToString("#") + "%)";
				if (m_mnuItem != null) {
					lblProgress.Text = m_mnuItem.loadingText + strDLProgress;
				} else {
					lblProgress.Text = GlobalVar.StartUp.loadingText + strDLProgress;
				}
			};
			// One source serves every download that commands on this page start.
			cancellationTokenSource = new CancellationTokenSource ();

			// The overlay requests the full screen size. A spacer a quarter of the screen height
			// tall pushes the spinner, label and bar down from the top.
			progressStack = new StackLayout {
				VerticalOptions = LayoutOptions.FillAndExpand,
				WidthRequest=GlobalVar.screenWidth,
				HeightRequest=GlobalVar.screenHeight,
				BackgroundColor=GlobalFunc.HexColorCode2Color("#00000060"),

				Children = {
					new StackLayout{ HeightRequest=GlobalVar.screenHeight/4f },
					new StackLayout {
						VerticalOptions=LayoutOptions.Start,
						HorizontalOptions=LayoutOptions.CenterAndExpand,
						Orientation = StackOrientation.Horizontal,
						Children = {
							new ActivityIndicator{ IsRunning=true, Color=Color.White },
							lblProgress
						}
					},
					progressAbsLayout
				}
			};

			// AutoSize bounds let the overlay take the width and height it requested.
			AbsoluteLayout.SetLayoutBounds(progressStack, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mainBoard.Children.Add(progressStack);

			Content = mainBoard; 
		}
		/// <summary>
		/// Shows or hides the Android title bar according to HasNavigationBar and records the
		/// choice in GlobalVar.IsCurrentTitleBarExisting. winopen?, popup? and lv? copy that flag
		/// into previousTitleBarExisting before pushing a new page.
		/// </summary>
		public void refreshNavigationBar() {
			if (HasNavigationBar) {
				Forms.SetTitleBarVisibility (AndroidTitleBarVisibility.Default);
				GlobalVar.IsCurrentTitleBarExisting = true;
			} else {
				Forms.SetTitleBarVisibility (AndroidTitleBarVisibility.Never);
				GlobalVar.IsCurrentTitleBarExisting = false;
			}
		}
		public page_UrlComm ()
		{
			InitView();
		}
		/// <summary>
		/// Reapplies the bar choice every time the page appears, not only the first time it is
		/// shown.
		/// </summary>
		protected override void OnAppearing(){
			base.OnAppearing();
			refreshNavigationBar ();
		}
		/// <summary>
		/// Shrinks serialized JSON by deleting, as exact text, properties whose value is null or
		/// zero. Only the comma-prefixed form is matched, so such a property survives when it is
		/// first in its object, while ControlID is removed together with its trailing comma.
		/// Example: {"ControlID":null,"x":1,"label":null} becomes {"x":1}. The input must be
		/// compact output with no spaces around ':' or ','.
		/// </summary>
		public string zipData(string inputString) {
			string strData = inputString;
			strData = strData.Replace ("\"ControlID\":null,","");
			strData = strData.Replace (",\"label\":null","");
			strData = strData.Replace (",\"image\":null","");
			strData = strData.Replace (",\"searchbar\":null","");
			strData = strData.Replace (",\"button\":null","");
			strData = strData.Replace (",\"webview\":null","");
			strData = strData.Replace (",\"prodcat\":null","");
			strData = strData.Replace (",\"map\":null","");
			strData = strData.Replace (",\"prodinfo\":null","");
			strData = strData.Replace (",\"imageslider\":null","");
			strData = strData.Replace (",\"slayout\":null","");
			strData = strData.Replace (",\"scrollview\":null","");
			strData = strData.Replace (",\"gridlayout\":null","");
			strData = strData.Replace (",\"listview\":null","");
			strData = strData.Replace (",\"tabs\":null","");
			strData = strData.Replace (",\"Guid\":null","");
			strData = strData.Replace (",\"onoffbutton\":null","");
			strData = strData.Replace (",\"groupbutton\":null","");
			strData = strData.Replace (",\"addcartimage\":null","");
			strData = strData.Replace (",\"boxview\":null","");
			strData = strData.Replace (",\"VerticalOptions\":0", "");
			strData = strData.Replace (",\"HorizontalOptions\":0", "");
			strData = strData.Replace (",\"gridTop\":0", "");
			strData = strData.Replace (",\"gridLeft\":0", "");
			strData = strData.Replace (",\"gridLeftSpan\":0", "");
			strData = strData.Replace (",\"gridTopSpan\":0", "");
			strData = strData.Replace (",\"FontAttributes\":0", "");
			strData = strData.Replace (",\"FontSize\":0.0", "");
			strData = strData.Replace (",\"HeightRequest\":0.0", "");
			strData = strData.Replace (",\"WidthRequest\":0.0", "");
			strData = strData.Replace (",\"HorizontalTextAlignment\":0", "");
			strData = strData.Replace (",\"Padding\":0.0", "");
			strData = strData.Replace (",\"Orientation\":0", "");
			strData = strData.Replace (",\"Spacing\":0.0", "");
			strData = strData.Replace (",\"abFlag\":0", "");
			strData = strData.Replace (",\"Aspect\":0", "");
			strData = strData.Replace (",\"OnUrlComm\":null", "");
			strData = strData.Replace (",\"DisplayFormat\":null", "");
			strData = strData.Replace (",\"FontFamily\":null", "");
			strData = strData.Replace (",\"TPadding\":null", "");
			strData = strData.Replace (",\"BackgroundColor\":null", ""); 
			return strData;
		}
		/// <summary>
		/// Searches items depth-first for the control whose ControlID equals controlId and returns
		/// its text: the selected value for group option buttons, or the Text of an entry, label or
		/// button. Stack, scroll, grid and list items are never matched themselves; their child
		/// items are searched in order, and the first hit ends the whole search. With no match the
		/// method returns false and strValue stays "".
		/// </summary>
		public bool getControlIdValue(string controlId, IEnumerable<eCommMainPageItem> items, out string strValue) {
			strValue = "";
			foreach (var item in items) {
				if (item.itemType == enum_itemType.GroupOptionButtons) {
					// A leaf matches only if its control object exists and its ControlID is not
					// blank. The comparison is exact and case-sensitive.
					if (item.groupbutton != null && !string.IsNullOrWhiteSpace (item.ControlID) && (item.ControlID == controlId)) {
						strValue = item.groupbutton.SelectedValue;
						return true;
					}
				} else if (item.itemType == enum_itemType.entry) {
					if (item.entry != null && !string.IsNullOrWhiteSpace (item.ControlID) && (item.ControlID == controlId)) {
						strValue = item.entry.Text;
						return true;
					}
				} else if (item.itemType == enum_itemType.label) {
					if (item.label != null && !string.IsNullOrWhiteSpace (item.ControlID) && (item.ControlID == controlId)) {
						strValue = item.label.Text;
						return true;
					}
				} else if (item.itemType == enum_itemType.button) {
					if (item.button != null && !string.IsNullOrWhiteSpace (item.ControlID) && (item.ControlID == controlId)) {
						strValue = item.button.Text;
						return true;
					}
				} else if (item.itemType == enum_itemType.stacklayout) {
					// A container is descended only when its own layout object exists. Otherwise
					// its children are skipped.
					if (item.slayout != null) {
						string v = "";
						if (getControlIdValue (controlId, item.items, out v)) {
							strValue = v;
							return true;
						}
					}
				} else if (item.itemType == enum_itemType.scrollview) {
					if (item.scrollview != null) {
						string v = "";
						if (getControlIdValue (controlId, item.items, out v)) {
							strValue = v;
							return true;
						}
					}
				} else if (item.itemType == enum_itemType.gridlayout) {
					if (item.gridlayout != null) {
						string v = "";
						if (getControlIdValue (controlId, item.items, out v)) {
							strValue = v;
							return true;
						}
					}
				} else if (item.itemType == enum_itemType.listview) {
					if (item.listview != null) {
						string v = "";
						if (getControlIdValue (controlId, item.items, out v)) {
							strValue = v;
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Splits a query string on '&amp;' and each pair on '=', storing the first two parts as
		/// they are. Values are not URL-decoded, which is why callers decode them. "a=1&amp;b"
		/// gives only a→"1", and "u=x=y" keeps "x". A repeated key makes Hashtable.Add throw
		/// ArgumentException, which the command handler's catch shows as an error. A missing key
		/// reads back as null from the indexer.
		/// </summary>
		public Hashtable HashQueryString(string inputString) {
			Hashtable infos = new Hashtable();  
			foreach (var parameter in inputString.Split('&'))
			{
				string[] parts = parameter.Split('=');
				if (parts.Length >= 2)
				{
					infos.Add(parts[0],parts[1]);
				}
			}
			return infos;
		}
		/// <summary>
		/// Shows an action sheet of buttons and acts on the label chosen. Labels are compared with
		/// translated names, so buttons must already be translated, as mmshare? does. Choosing
		/// Cancel or dismissing the sheet matches no branch. The caller does not await this method,
		/// so the command loop moves on while the sheet is still open.
		/// </summary>
		async void showShareMenu(string strUrl, string strText, string[] buttons, string imgThumUrl="") {
			var action = await DisplayActionSheet(Extension.t("Share via:"), Extension.t("Cancel"), null, buttons);
			// The two WeChat branches differ only in IsTimeline: false shares to a chat, true to
			// the timeline.
			if (action == Extension.t("WeiXin")) {
				WeChatServiceDroid service = new WeChatServiceDroid();
				service.RegisterAsync(GlobalVar.StartUp.WeiXinAppID);
				WeChatMessage m = new WeChatMessage {
					Title = strText,
					IsTimeline = false,
				};
				// A thumbnail is loaded from imgThumUrl only when it is not blank. Otherwise the
				// message has none.
				if (string.IsNullOrWhiteSpace (imgThumUrl)) {
					m.Thumbnail = null;
				} else {
					m.Thumbnail = Xamarin.Forms.ImageSource.FromUri(new Uri(imgThumUrl));
				}

				await service.ShareLinkAsync(m, strUrl);
			} else if (action == Extension.t("WeiXinPengYou")) {
				WeChatServiceDroid service = new WeChatServiceDroid();
				service.RegisterAsync(GlobalVar.StartUp.WeiXinAppID);
				WeChatMessage m = new WeChatMessage {
					Title = strText,
					IsTimeline = true,

				};
				if (string.IsNullOrWhiteSpace (imgThumUrl)) {
					m.Thumbnail = null;
				} else {
					m.Thumbnail = Xamarin.Forms.ImageSource.FromUri(new Uri(imgThumUrl));
				}
				await service.ShareLinkAsync(m, strUrl);
			} else if (action == Extension.t("Facebook")) {
				// The four social networks each open a modal page_ShareSocialNetwork with the URL
				// and text, and leave the other arguments empty.
				page_ShareSocialNetwork cp = new page_ShareSocialNetwork (SocialType.Facebook, strUrl,strText,"","","");
				await Navigation.PushModalAsync (cp);
            } else if (action == Extension.t("Twitter")) {
				page_ShareSocialNetwork cp = new page_ShareSocialNetwork(SocialType.Twitter, strUrl, strText, "", "", "");
				await Navigation.PushModalAsync (cp);
            } else if (action == Extension.t("Google+")) {
				page_ShareSocialNetwork cp = new page_ShareSocialNetwork(SocialType.GooglePlus, strUrl, strText, "", "", "");
				await Navigation.PushModalAsync (cp);
            } else if (action == Extension.t("LinkedIn")) {
				page_ShareSocialNetwork cp = new page_ShareSocialNetwork(SocialType.LinkedIn, strUrl, strText, "", "", "");
				await Navigation.PushModalAsync (cp);
            } else if (action == Extension.t("SMS")) {
				// Opens the SMS app with no recipient, using the smsto: scheme and the sms_body
				// extra to prefill the text and then the link.
				Intent smsIntent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("smsto:"));
                smsIntent.PutExtra("sms_body", strText+"\n"+strUrl);
                Forms.Context.StartActivity(smsIntent);
            } else if (action == Extension.t("Email")) {
				// Sets both an HTML body with a link and a plain-text body, so the mail app can
				// use either. The user then picks an app from the chooser.
				Intent emailIntent = new Intent(Intent.ActionSend);
				emailIntent.SetType("message/rfc822");
				emailIntent.PutExtra(Intent.ExtraSubject, strText);
				emailIntent.PutExtra(Intent.ExtraHtmlText, strText+"<br><a href=\""+strUrl+"\">"+strUrl+"</a>");
				emailIntent.PutExtra(Intent.ExtraText, strText+"\n"+strUrl);
				Forms.Context.StartActivity(Intent.CreateChooser(emailIntent, Extension.t("Send email")));
            }
		}
		/// <summary>
		/// Handles a web view navigation by splitting e.Url on ';' and running each command in
		/// order. In stage one, inside the try, "mbzmod:" commands whose remainder starts with a
		/// known verb and '?' are parsed with HashQueryString and end with continue. In stage two,
		/// a command of exactly "mbzmod:word" runs a menu action or opens the menu item named by
		/// word. A non-blank formData is passed on to the pages opened by winopen?, popup?, lv?,
		/// lvp?, buynow?, cp? and cpp?.
		/// </summary>
		public virtual async void page_UrlComm_LinkClicked_WithFormData(object sender, WebNavigatingEventArgs e, string formData) {
			// Once any command throws, this flag stays true. Stage two is then skipped for that
			// command and for every later one in the same URL, although stage one still runs for
			// them.
			bool GlobalIsError = false;
			string[] commands=(e.Url).Split(';');
			foreach (var cmd in commands)
			{
				try {
					string strBuffer = cmd;
					// Only mbzmod: commands cancel the navigation. Any other text leaves e.Cancel
					// as it was given, and the web view loads it. Prefix matching here is
					// case-sensitive, unlike the lower-cased comparisons in stage two.
					if (strBuffer.StartsWith ("mbzmod:")) {
						e.Cancel = true;
						strBuffer = strBuffer.Substring (7);
						if (strBuffer.StartsWith ("mmshare?")) {
							strBuffer = strBuffer.Substring (8);
							// mmshare? reads url, txt and thumurl as URL-decoded text, plus an
							// optional comma-separated features list that chooses the share
							// buttons.
							var dic =HashQueryString(strBuffer);
							string strUrl = "";
							if (dic ["url"] != null)
								strUrl = WebUtility.UrlDecode(dic ["url"].ToString());
							string strText = "";
							if (dic ["txt"] != null)
								strText = WebUtility.UrlDecode(dic ["txt"].ToString());
							string strThumURL = "";
							if (dic ["thumurl"] != null)
								strThumURL = WebUtility.UrlDecode(dic ["thumurl"].ToString());
							// Without a features key, the default list is used. Each name is
							// translated before being passed to showShareMenu so its comparisons
							// match.
							string[] features = "Facebook,Twitter,Google+,LinkedIn,SMS,Email".Split (',');
							if (dic ["features"] != null)
								features = WebUtility.UrlDecode(dic ["features"].ToString()).Split(',');
							for (int i = 0; i < features.Length; i++) {
								features [i] = Extension.t (features [i]);
							}
							showShareMenu (strUrl, strText, features, strThumURL);
							continue;
						} else if (strBuffer.StartsWith ("clearcart?")) {
							strBuffer = strBuffer.Substring (10);
							// modid defaults to "0", and any error while clearing the cart is
							// swallowed.
							var dic = HashQueryString(strBuffer);
							string moduleId = "0";
							if (dic ["modid"] != null)
								moduleId = dic ["modid"].ToString();
							try {
								GlobalVar.clsCartManager.clearCart(moduleId);
							} catch(System.Exception) {}
							continue;
                         } else if (strBuffer.StartsWith ("smsto?")) {
							strBuffer = strBuffer.Substring (6);
							var dic = HashQueryString(strBuffer);
							string name = "";
							if (dic ["name"] != null) {
								name = WebUtility.UrlDecode(dic ["name"].ToString());
							}
							string number = "";
							if (dic ["number"] != null) {
								number = WebUtility.UrlDecode(dic ["number"].ToString());
							}
							// The name is used as the title and the number as the message. The
							// sms: URI opens only if the user confirms.
							if (await DisplayAlert (name, number, Extension.t ("Send SMS"), Extension.t ("Cancel"))) {
								Uri _uri = new Uri("sms:"+number);
								Device.OpenUri(_uri);
							}
							continue;
                        } else if (strBuffer.StartsWith("callto?")) {
							strBuffer = strBuffer.Substring(7);
							var dic = HashQueryString(strBuffer);
							string name = "";
							if (dic ["name"] != null) {
								name = WebUtility.UrlDecode(dic ["name"].ToString());
							}
							string number = "";
							if (dic ["number"] != null) {
								number = WebUtility.UrlDecode(dic ["number"].ToString());
							}
							if (await DisplayAlert (name, number, Extension.t ("Call Now"), Extension.t ("Cancel"))) {
								Uri _uri = new Uri("tel:"+number);
								Device.OpenUri(_uri);
							}
							continue;
						} else if (strBuffer.StartsWith ("emailto?")) {
							strBuffer = strBuffer.Substring (8);
							var dic = HashQueryString(strBuffer);
							string email = "";
							if (dic ["email"] != null) {
								email = WebUtility.UrlDecode(dic ["email"].ToString());
							}
							string subject = "";
							if (dic ["subject"] != null) {
								subject = WebUtility.UrlDecode(dic ["subject"].ToString());
							}
							string body = "";
							if (dic ["body"] != null) {
								body = WebUtility.UrlDecode(dic ["body"].ToString());
							}
							string isHTML = "";
							if (dic ["ishtml"] != null) {
								isHTML = WebUtility.UrlDecode(dic ["ishtml"].ToString());
							}
							// The body is sent as HTML only when ishtml is exactly "1". Any other
							// value sends plain text.
							bool ishtml = false;
							if (isHTML == "1")
								ishtml = true;
							try {
								Intent emailIntent = new Intent(Intent.ActionSend);
								emailIntent.SetType("message/rfc822");
								emailIntent.PutExtra(Intent.ExtraEmail, new string[] { email });
								emailIntent.PutExtra(Intent.ExtraSubject, subject);
								if (ishtml)
									emailIntent.PutExtra(Intent.ExtraHtmlText, body);
								else
									emailIntent.PutExtra(Intent.ExtraText, body);
								Forms.Context.StartActivity(Intent.CreateChooser(emailIntent, Extension.t ("Send email")));
							} catch(System.Exception) {}
							continue;
						} else if (strBuffer.StartsWith ("mapnavi?")) {
							strBuffer = strBuffer.Substring (8);
							var dic = HashQueryString(strBuffer);
							string name = "";
							if (dic ["name"] != null) {
								name = WebUtility.UrlDecode(dic ["name"].ToString());
							}
							string lon = "";
							if (dic ["lon"] != null) {
								lon = WebUtility.UrlDecode(dic ["lon"].ToString());
							}
							string lat = "";
							if (dic ["lat"] != null) {
								lat = WebUtility.UrlDecode(dic ["lat"].ToString());
							}
							string waze = "";
							if (dic ["waze"] != null) {
								waze = WebUtility.UrlDecode(dic ["waze"].ToString());
							}
							string google = "";
							if (dic ["google"] != null) {
								google = WebUtility.UrlDecode(dic ["google"].ToString());
							}
							string maps = "";
							if (dic ["maps"] != null) {
								maps = WebUtility.UrlDecode(dic ["maps"].ToString());
							}
							// Only apps flagged "1" get a button, in the order Maps, Waze, Google.
							// lat and then lon go into each app's URI. With no flags set, the
							// sheet offers only Cancel.
							List<string> buttons = new List<string>();
							if (maps == "1") {
								buttons.Add (Extension.t ("Maps"));
							}
							if (waze == "1") {
								buttons.Add (Extension.t ("Waze"));
							}
							if (google == "1") {
								buttons.Add (Extension.t ("Google"));
							}
							var action = await DisplayActionSheet(Extension.t ("Direction to ")+name+":", 
								Extension.t ("Cancel"), null, buttons.ToArray ());
							if (action == Extension.t ("Maps")) {
								Uri _uri = new Uri(string.Format("http://maps.apple.com/?q={0},{1}", lat, lon));
								Device.OpenUri(_uri);
							} else if (action == Extension.t ("Google")) {
								Uri _uri = new Uri(string.Format("comgooglemaps://?q={0},{1}", lat, lon));
								Device.OpenUri(_uri);
							} else if (action == Extension.t ("Waze")) {
								Uri _uri = new Uri(string.Format("waze://?ll={0},{1}&navigate=yes", lat, lon));
								Device.OpenUri(_uri);
							}
							continue;
						} else if (strBuffer.StartsWith ("map?")) {
							strBuffer = strBuffer.Substring (4);
							var dic = HashQueryString(strBuffer);
							string strLon = "";
							if (dic ["lon"] != null) {
								strLon = WebUtility.UrlDecode(dic ["lon"].ToString());
							}
							string strLat = "";
							if (dic ["lat"] != null) {
								strLat = WebUtility.UrlDecode(dic ["lat"].ToString());
							}
							string strTitle = "";
							if (dic ["title"] != null) {
								strTitle = WebUtility.UrlDecode(dic ["title"].ToString());
							}
							string strDetail = "";
							if (dic ["detail"] != null) {
								strDetail = WebUtility.UrlDecode(dic ["detail"].ToString());
							}
							// A missing or non-numeric lat or lon makes double.Parse throw, and
							// the outer catch reports it. The invariant culture means '.' must be
							// the decimal separator.
							var m = new page_mapsEx(double.Parse(strLat, CultureInfo.InvariantCulture),double.Parse(strLon, CultureInfo.InvariantCulture),strTitle,strDetail);
							await Navigation.PushAsync(m);
							continue;
						} else if (strBuffer.StartsWith ("prompt?")) {
							strBuffer = strBuffer.Substring (7);
							var dic = HashQueryString(strBuffer);
							string strMsg = "";
							// The message box appears only when msg is present. title is optional
							// and defaults to "".
							if (dic ["msg"] != null) {
								strMsg = dic ["msg"] == null ? "" : WebUtility.UrlDecode (dic ["msg"].ToString ());
								string strTitle = dic ["title"] == null ? "" : WebUtility.UrlDecode (dic ["title"].ToString ());

								GlobalFunc.DisplayMessage (strTitle, strMsg);
							}
							continue;
						} else if (strBuffer.StartsWith ("winopen?")
							|| strBuffer.StartsWith ("popup?")) {
							// winopen? pushes the browser and popup? shows it modally. In both
							// cases the current title-bar state is saved first. A missing url
							// gives page_WebBrowser an empty address.
							var popup = false;
							if (strBuffer.StartsWith ("winopen?")) {
								strBuffer = strBuffer.Substring (8);
							} else if (strBuffer.StartsWith ("popup?")) {
								strBuffer = strBuffer.Substring (6);
								popup = true;
							}
							var dic = HashQueryString(strBuffer);
							string url = "";
							if (dic ["url"] != null) {
								url = WebUtility.UrlDecode(dic ["url"].ToString());
								// Example: url "list.aspx" with formData "a=1" becomes
								// "list.aspx?formdata=a%3D1". A url that already contains '?' gets
								// "&formdata=…" instead.
								if (!string.IsNullOrWhiteSpace(formData)) {
									if (url.IndexOf('?') < 0) {
										url += "?formdata=" + WebUtility.UrlEncode(formData);
									} else {
										url += "&formdata=" + WebUtility.UrlEncode(formData);
									}
								}
							}
							var browser = new page_WebBrowser(url,page_WebBrowser.sourceType.URL,true);
							GlobalVar.previousTitleBarExisting = GlobalVar.IsCurrentTitleBarExisting;
							if (!popup) {
								await Navigation.PushAsync (browser);
							} else {
								await Navigation.PushModalAsync (browser);
							}
							continue;
						} else if (strBuffer.StartsWith ("lv?")
							|| strBuffer.StartsWith ("lvp?")) {
							var popup = false;
							if (strBuffer.StartsWith ("lv?")) {
								popup = false;
                                strBuffer = strBuffer.Substring(3);
							} else {
								popup = true;
								strBuffer = strBuffer.Substring(4);
							}
							var dic = HashQueryString(strBuffer);
							string url = "";
							if (dic ["url"] != null) {
								url = WebUtility.UrlDecode(dic ["url"].ToString());
								if (!string.IsNullOrWhiteSpace(formData)) {
									if (url.IndexOf('?') < 0) {
										url += "?formdata=" + WebUtility.UrlEncode(formData);
									} else {
										url += "&formdata=" + WebUtility.UrlEncode(formData);
									}
								}
							}
							string moduleId = "0";
							if (dic ["modid"] != null) {
								moduleId = dic ["modid"].ToString();
							}
							// modid is parsed with long.Parse, so a non-numeric value throws to
							// the outer catch. The title-bar state is saved only before a pushed,
							// non-modal list.
							var listview = new page_listview (url, long.Parse (moduleId));
							if (!popup) {
								GlobalVar.previousTitleBarExisting = GlobalVar.IsCurrentTitleBarExisting;
								await Navigation.PushAsync (listview);
							} else {
								await Navigation.PushModalAsync (listview);
							}
							continue;
						} else if (strBuffer.StartsWith ("startup")) {
							// The startup command chooses how to begin according to the configured
							// login type, using the stored GUID file for OneTimeSMSActivation and
							// NativeLogin.
							string strGUIDFile = System.IO.Path.Combine (GlobalVar.documentsPath, "appOneTimeGUID.txt");

                            switch (GlobalVar.StartUp.LoginType) {
							case GlobalVar.enum_LoginType.OneTimeSMSActivation:
								if (System.IO.File.Exists (strGUIDFile)) {
									try {
										// The file holds encrypted text whose first '|' token is
										// the session GUID. Any failure to read or decrypt it is
										// swallowed, leaving GUIDMMSS and the layout unchanged.
										string strJSon = myEncryption.StringCipher.Decrypt (System.IO.File.ReadAllText (strGUIDFile), GlobalVar.enc_Passw);
										string[] tokens = strJSon.Split ('|');
										GlobalVar.GUIDMMSS = tokens [0];
										GlobalFunc.refreshLayout ();
									} catch {
									}
								} else {
									// With no stored GUID, a login page replaces the app's
									// MainPage and refreshes the layout when it exits.
									var a = new page_Login ();
									a.ExitMode = myLoginWebView.enum_ExitMode.RefreshLayout;
									GlobalVar.mainApp.MainPage = a;
								}
								break;
							case GlobalVar.enum_LoginType.WebLogin:
                                // A login page is shown only when both LoginNeeded and
                                // LoginOnStartUp are set. Otherwise the layout is refreshed
                                // directly.
                                if (GlobalVar.StartUp.LoginNeeded && GlobalVar.StartUp.LoginOnStartUp) {
									var a = new page_Login ();
									a.ExitMode = myLoginWebView.enum_ExitMode.RefreshLayout;
									GlobalVar.mainApp.MainPage = a;
								} else {
									GlobalFunc.refreshLayout ();
								}
								break;
							case GlobalVar.enum_LoginType.NativeLogin:
                                string strGUIDFile2 = System.IO.Path.Combine (GlobalVar.documentsPath, "appOneTimeGUID.txt");
                                if (System.IO.File.Exists(strGUIDFile2))
                                {
                                    try
                                    {
                                        string strJSon = myEncryption.StringCipher.Decrypt(System.IO.File.ReadAllText(strGUIDFile2), GlobalVar.enc_Passw);
                                        string[] tokens = strJSon.Split('|');
										GlobalVar.GUIDMMSS = tokens [0];
										GlobalFunc.refreshLayout ();
									} catch {
									}
								} else {
									var _vm = LoginModule.ViewModelLocator.Instance.GetLoginPageViewModel();
                                    // After a native login, the handler keeps the returned GUID
                                    // and rewrites the stored file, so the next startup can read
                                    // it back.
                                    _vm.UserLoggedIn += (obj, ee) =>
                                    {
                                        GlobalVar.GUIDMMSS = ee.Value;
                                        // The delete is needed because FileMode.OpenOrCreate does
                                        // not truncate, and a shorter new cipher text would
                                        // otherwise leave old trailing bytes. The trailing "|"
                                        // keeps the format that the read path splits on.
                                        if (System.IO.File.Exists(strGUIDFile2))
                                        {
                                            System.IO.File.Delete(strGUIDFile2);
                                        }
                                        var fs = new System.IO.FileStream(strGUIDFile2,System.IO.FileMode.OpenOrCreate,System.IO.FileAccess.ReadWrite);
                                        var sw = new System.IO.StreamWriter(fs);
                                        sw.Write (myEncryption.StringCipher.Encrypt (GlobalVar.GUIDMMSS + "|", GlobalVar.enc_Passw));
                                        sw.Close();
                                        sw.Dispose();
                                        fs.Close();
                                        fs.Dispose();
                                        return;
									};

									var x = new LoginModule.LoginPage (_vm, GlobalVar.StartUp.LoginLogo, GlobalVar.LanguageName,
										GlobalVar.APPID, "http://api.appserver.example/api", "YOUR_CIPHER_KEY");

									// The native login page is shown modally inside its own
									// NavigationPage.
									await Navigation.PushModalAsync (new NavigationPage(x));
								}
								break;
							case GlobalVar.enum_LoginType.DeviceIDLogin:
								// Device ID login needs no prompt, so the layout is refreshed at
								// once.
								GlobalFunc.refreshLayout ();
								break;
							}
							continue;
						} else if (strBuffer.StartsWith("buynow?")) {
							// opctrlid is a comma-separated list, and each control's value is read
							// from mainPage.items. When mSelOp is "1", the first blank value shows
							// errMsgNoOp as given, without URL-decoding, and stops the check.
							// Otherwise blank values are ignored.
							strBuffer = strBuffer.Substring(7);
							Hashtable tmpHash = new Hashtable ();
							tmpHash = HashQueryString (strBuffer);
							string itemSelectionControlID = "";
							if (tmpHash ["opctrlid"] != null) {
								itemSelectionControlID = tmpHash ["opctrlid"].ToString ();
							}
							string mustSelectOption = "0";
							if (tmpHash ["mSelOp"] != null) {
								mustSelectOption = tmpHash ["mSelOp"].ToString ();
							}
							bool missingOp = false;
							if (!string.IsNullOrWhiteSpace (itemSelectionControlID)) {
								var ctrlIDs = itemSelectionControlID.Split(new char[] {','});
								foreach (var ctrlID in ctrlIDs) {
									string opValue = "";
									getControlIdValue (ctrlID, mainPage.items, out opValue);
									if (string.IsNullOrWhiteSpace (opValue)) {
										if (mustSelectOption == "1") {
											missingOp = true;
											if (tmpHash ["errMsgNoOp"] != null) {
												GlobalFunc.DisplayMessage (tmpHash ["errMsgNoOp"].ToString (), "");
											}
											break;
										}
									}
								}
							}

							var url2load = "";
							if (tmpHash ["url"] != null) {
								url2load = WebUtility.UrlDecode(tmpHash ["url"].ToString());
								if (!string.IsNullOrWhiteSpace(formData)) {
									if (url2load.IndexOf('?') < 0) {
										url2load += "?formdata=" + WebUtility.UrlEncode(formData);
									} else {
										url2load += "&formdata=" + WebUtility.UrlEncode(formData);
									}
								}
							}
							// The browser is pushed only when no required option is missing.
							if (!missingOp) {
								var browser = new page_WebBrowser (url2load, page_WebBrowser.sourceType.URL, true);
								await Navigation.PushAsync (browser);
							}
							continue;
						} else if (strBuffer.StartsWith("addcart?")) {
							// Here opctrlid names a single control and is not split. That
							// control's value becomes the one option, keyed by the control's id.
							strBuffer = strBuffer.Substring(8);
							Hashtable tmpHash = new Hashtable ();
							tmpHash = HashQueryString (strBuffer);
							string itemSelectionControlID = "";
							if (tmpHash ["opctrlid"] != null) {
								itemSelectionControlID = tmpHash ["opctrlid"].ToString ();
							}
							string userSelectedOptionValue = "";
							var options = new List<CMSProdOption> ();
							if (!string.IsNullOrWhiteSpace (itemSelectionControlID)) {
								getControlIdValue (itemSelectionControlID, mainPage.items, out userSelectedOptionValue);
								if (!string.IsNullOrWhiteSpace (userSelectedOptionValue)) {
									options.Add (new CMSProdOption {
										Key = itemSelectionControlID,
										Value = userSelectedOptionValue
									});
								}
							}
							string mustSelectOption = "0";
							if (tmpHash ["mSelOp"] != null) {
								mustSelectOption = tmpHash ["mSelOp"].ToString ();
							}
							bool missingOp = false;
							// A blank option blocks the add only when mSelOp is "1".
							if (string.IsNullOrWhiteSpace (userSelectedOptionValue)) {
								if (mustSelectOption == "1") {
									missingOp = true;
									if (tmpHash ["errMsgNoOp"] != null) {
										GlobalFunc.DisplayMessage (tmpHash ["errMsgNoOp"].ToString (), "");
									}
								}
							}
							string cartId = "";
							if (tmpHash ["cartId"] != null) {
								cartId = tmpHash ["cartId"].ToString();
							}
							string prodId = "";
							if (tmpHash ["prodId"] != null) {
								prodId = tmpHash ["prodId"].ToString();
							}
							string price = "";
							if (tmpHash ["price"] != null) {
								price = tmpHash ["price"].ToString();
							}
							string qty = "";
							if (tmpHash ["qty"] != null) {
								qty = tmpHash ["qty"].ToString();
							}

							// qty and price are parsed only here. A missing or non-numeric value
							// throws into the outer catch before the cart changes. Example:
							// qty=2&price=9.5 adds 2 units at 9.5, using '.' as the decimal
							// separator.
							if (!missingOp) {
								GlobalVar.clsCartManager.addItem (cartId, prodId, options, long.Parse (qty), double.Parse (price, CultureInfo.InvariantCulture));
								DependencyService.Get<IPlatformRelated> ().AnimateScreenshot (null);
								// The badge shows that cart's total quantity, cast to int.
								var iQty = GlobalVar.clsCartManager.getQtyInCart (cartId);
								if (tbCart != null)
									tbCart.Badge = (int)iQty;
							}
							continue;
						} else if (strBuffer.StartsWith ("alipay?")) {
							// Reads the order fields from the query. pkey is the only one that is
							// URL-decoded. Blank service, urlscheme, notifyurl, produrl, goodstype
							// and paytype fall back to the defaults set below.
							strBuffer = strBuffer.Substring (7);
							Hashtable tmpHash = new Hashtable ();
							tmpHash = HashQueryString (strBuffer);
							string moduleId = "0";
							if (tmpHash ["modid"] != null)
								moduleId = tmpHash ["modid"].ToString ();
							string aliPartner = "";
							if (tmpHash ["pid"] != null)
								aliPartner = tmpHash ["pid"].ToString ();

							string aliAppID = "";
							if (tmpHash ["appid"] != null)
								aliAppID = tmpHash ["appid"].ToString();

							string aliPrivateKey = "";
							if (tmpHash ["pkey"] != null)
								aliPrivateKey = WebUtility.UrlDecode(tmpHash ["pkey"].ToString ());

							string strDocNo = "";
							if (tmpHash ["docno"] != null)
								strDocNo = tmpHash ["docno"].ToString ();

							string aliTotalFee = "";
							if (tmpHash ["fees"] != null)
								aliTotalFee = tmpHash ["fees"].ToString ();

							string aliSubject = "";
							if (tmpHash ["sub"] != null)
								aliSubject = tmpHash ["sub"].ToString ();
							
							string aliBody = "";
							if (tmpHash ["body"] != null)
								aliBody = tmpHash ["body"].ToString ();
							
							string aliService = "";
							if (tmpHash ["service"] != null)
								aliService = tmpHash ["service"].ToString ();
							if (string.IsNullOrWhiteSpace(aliService))
								aliService = "mobile.securitypay.pay";

							string urlScheme = "";
							if (tmpHash ["urlscheme"] != null)
								urlScheme = tmpHash ["urlscheme"].ToString ();
							if (string.IsNullOrWhiteSpace(urlScheme))
								urlScheme = "alipayresp";
							
							string notifyUrl = "";
							if (tmpHash ["notifyurl"] != null)
								notifyUrl = tmpHash ["notifyurl"].ToString ();
							if (string.IsNullOrWhiteSpace(notifyUrl))
								notifyUrl = "http://www.shop-notify.example";
							
							string productUrl = "";
							if (tmpHash ["produrl"] != null)
								productUrl = tmpHash ["produrl"].ToString ();
							if (string.IsNullOrWhiteSpace(productUrl))
								productUrl = "www.shop-notify.example";

							string goodsType = "";
							if (tmpHash ["goodstype"] != null)
								goodsType = tmpHash ["goodstype"].ToString ();
							if (string.IsNullOrWhiteSpace(goodsType))
								goodsType = "1";

							string paymentType = "";
							if (tmpHash ["paytype"] != null)
								paymentType = tmpHash ["paytype"].ToString ();
							if (string.IsNullOrWhiteSpace(paymentType))
								paymentType = "1";
							
							// fees, goodstype and paytype are parsed while the order is built, so
							// bad values throw into the outer catch before payment starts. The
							// partner id also serves as SellerID.
							var order = new AlipayLib.AlipayOrder {
								Partner = aliPartner,
								SellerID = aliPartner,
								Service = aliService,
								OutTradeNo = strDocNo,
								TotalFee = float.Parse(aliTotalFee, CultureInfo.InvariantCulture),
								NotifyURL = notifyUrl,
								ItBPay = "1m",
								Subject = aliSubject,
								Body = aliBody,
								AppID = aliAppID,
								ShowURL = productUrl,
								AppEnv = "system=iOS^version=1.0",
								RnCheck = false,
								GoodsType = int.Parse(goodsType),
								PaymentType = int.Parse(paymentType),
							};
							AlipayLib.AlipayService _service = new AlipayLib.Droid.AlipayServiceDroid ();
							// The payment call's reply string is awaited and then parsed by
							// interpretAlipayResponseCode.
							var aliResp = await _service.PayAsync (order, aliPrivateKey, urlScheme);
							try {
								AlipayResp ar = interpretAlipayResponseCode (aliResp);
								// The status is sent to the server with the document number
								// whatever code came back, and this happens before any local
								// action.
								var DataIn4UpdtPaymentStatus = new DataStruc_UpdtPaymentStatus();
								DataIn4UpdtPaymentStatus.strDocNo = strDocNo;
								DataIn4UpdtPaymentStatus.strStatus = ar.resultStatus.ToString ();
								GlobalJSon.getData(DataIn4UpdtPaymentStatus);
								// Only 9000 and 8000 clear the cart of the module named by modid.
								// Every recognised code is shown as a bare number.
								if (ar.resultStatus == 9000) {		//"9000"				Processig Successfully
									GlobalVar.clsCartManager.clearCart (moduleId);
									GlobalFunc.DisplayMessage ("Alipay", ar.resultStatus.ToString ());
								} else if (ar.resultStatus == 8000) {	// "8000"				Processing
									GlobalVar.clsCartManager.clearCart (moduleId);
									GlobalFunc.DisplayMessage ("Alipay", ar.resultStatus.ToString ());
								} else if (ar.resultStatus == 4000) {	// "4000"				Processing failed
									GlobalFunc.DisplayMessage ("Alipay", ar.resultStatus.ToString ());
								} else if (ar.resultStatus == 6001) {	// "6001"				Processing cancelled
									GlobalFunc.DisplayMessage ("Alipay", ar.resultStatus.ToString ());
								} else if (ar.resultStatus == 6002) {	// "6002"				Processing fail for network error
									GlobalFunc.DisplayMessage ("Alipay", ar.resultStatus.ToString ());
								}
								// Leaves the page: the top modal page is popped if there is one.
								// At the root of the stack the master menu is toggled instead.
								// Otherwise one page is popped.
								if (Navigation.ModalStack.Count >= 1) {
									await Navigation.PopModalAsync ();
								} else if (Navigation.NavigationStack.Count <= 1) {
									GlobalVar.masterPage.IsPresented = !GlobalVar.masterPage.IsPresented;
								} else {
									await Navigation.PopAsync ();
								}
							} catch(System.Exception ex) {
								GlobalFunc.DisplayMessage ("Sorry!!!", ex.Message);
							}
							continue;
						} else if (strBuffer.StartsWith ("izv?")) {
							strBuffer = strBuffer.Substring(4);
							Hashtable tmpHash = new Hashtable ();
							tmpHash = HashQueryString (strBuffer);
							string imgURL = "";
							if (tmpHash ["imgurl"] != null) {
								// imgurl and title are URL-decoded. The image is downloaded while
								// the overlay shows its progress.
								imgURL = WebUtility.UrlDecode(tmpHash ["imgurl"].ToString ());
							}
							string strTitle = "";
							if (tmpHash ["title"] != null) {
								strTitle = WebUtility.UrlDecode(tmpHash ["title"].ToString ());
							}
							// The overlay is made visible and fully opaque, and its label is
							// cleared until the first progress report arrives.
							progressStack.IsVisible=true;
							progressStack.Opacity = 1;
							lblProgress.Text = "";
							List<Task<Byte[]>> tasksImg = new List<Task<Byte[]>>(1);
							var myTaskImg = downloadImage2Bytes(imgURL, cancellationTokenSource.Token, progressReporter);
							tasksImg.Add (myTaskImg);
							// With one task in the list, WhenAny completes when that task does, so
							// reading Result afterwards does not block. For downloadImage2Bytes
							// the task never faults; it holds either the bytes or null.
							var finishTaskImg = await Task.WhenAny (tasksImg);
							tasksImg.Remove (finishTaskImg);
							var page = new page_ImageZoomViewer (myTaskImg.Result);
							page.Title = strTitle;
							await Navigation.PushAsync (page);
							// The overlay is hidden and the bar reset only after the viewer has
							// been pushed.
							progressStack.IsVisible=false;
							pgBar.Progress=0;
							continue;
						} else if (strBuffer.StartsWith("cp?")
							||strBuffer.StartsWith("cpp?")) {
							// cp? pushes the custom page and cpp? shows it modally.
							bool isPopup = false;
							if (strBuffer.StartsWith ("cp?")) {
								isPopup = false;
								strBuffer = strBuffer.Substring(3);
							} else {
								isPopup = true;
								strBuffer = strBuffer.Substring(4);
							}
							Hashtable tmpHash = new Hashtable ();
							tmpHash = HashQueryString (strBuffer);
							string url2load = "";
							if (tmpHash ["url"] != null) {
								url2load = WebUtility.UrlDecode(tmpHash ["url"].ToString());
								if (!string.IsNullOrWhiteSpace(formData)) {
									if (url2load.IndexOf('?') < 0) {
										url2load += "?formdata=" + WebUtility.UrlEncode(formData);
									} else {
										url2load += "&formdata=" + WebUtility.UrlEncode(formData);
									}
								}

								// After formdata, the session GUID and the device, screen and
								// contact details are appended. guidmmss starts with '?' or '&'
								// depending on whether the URL already has '?', and everything
								// after it always uses '&'. Example: "page.aspx" becomes
								// "page.aspx?guidmmss=…&did=…&sw=…". The device and contact
								// strings are escaped with EscapeDataString.
								if (url2load.IndexOf ("?") >= 0) {
									url2load += "&guidmmss=" + GlobalVar.GUIDMMSS;
								} else {
									url2load += "?guidmmss=" + GlobalVar.GUIDMMSS;
								}
								url2load += "&did=" + Uri.EscapeDataString(GlobalVar.deviceId) +
									"&sw=" + GlobalVar.screenWidth +
									"&sh=" + GlobalVar.screenHeight +
									"&di=" + Uri.EscapeDataString(GlobalVar.DeviceUserInterface) +
									"&ost=" + Uri.EscapeDataString(GlobalVar.OSType) +
									"&osv=" + Uri.EscapeDataString(GlobalVar.OSVersion) +
									"&mn=" + Uri.EscapeDataString(GlobalVar.strMobileNo) +
									"&em=" + Uri.EscapeDataString(GlobalVar.strEmail) +
									"&cn=" + Uri.EscapeDataString(GlobalVar.strCustName) +
									"&bw=" + this.Bounds.Width +
									"&bh=" + this.Bounds.Height;
							}
							// modid defaults to "0" and df to "1".
							string moduleId = "0";
							if (tmpHash ["modid"] != null) {
								moduleId = tmpHash ["modid"].ToString ();
							}
							string decryptFirst = "1";
							if (tmpHash ["df"] != null) {
								decryptFirst = tmpHash ["df"].ToString ();
							}

							// Without a url the command does nothing.
							if (!string.IsNullOrWhiteSpace (url2load)) {
								// When df is "1", this page downloads the body itself, decrypts it
								// with StringCipher.Decrypt, deserializes an eCommMainPage and
								// hands that to page_eComm. Any other df value passes the URL to
								// page_eComm instead.
								if (decryptFirst == "1") {
									progressStack.IsVisible = true;
									progressStack.Opacity = 1;
									lblProgress.Text = "";
									List<Task<string>> tasks = new List<Task<string>> (1);
									Task<string> myTask=null;
									// The helper is chosen by m_PostKey, which an earlier
									// page_UrlComm_LinkClicked_WithPostData call may have set.
									if (string.IsNullOrWhiteSpace (m_PostKey)) {
										myTask = GetBytes (url2load, cancellationTokenSource.Token, progressReporter);
									} else {
										myTask = GetBytesPOST (url2load, m_PostKey, m_PostData, cancellationTokenSource.Token, progressReporter);
									}
									tasks.Add (myTask);
									var finishTask = await Task.WhenAny (tasks);
									tasks.Remove (finishTask);
									// A failed download makes Result throw an AggregateException.
									// The outer catch hides the overlay and shows that exception's
									// message.
									string strData = myTask.Result;
									strData = myEncryption.StringCipher.Decrypt (strData);
									var pgCustomPage = new page_eComm (JsonConvert.DeserializeObject<eCommMainPage> (strData), long.Parse (moduleId));
									if (!isPopup) {
										await Navigation.PushAsync (pgCustomPage);
									} else {
										await Navigation.PushModalAsync (pgCustomPage);
									}
									progressStack.IsVisible = false;
								} else {
									var pgCustomPage = new page_eComm (url2load, long.Parse (moduleId));
									if (!isPopup) {
										await Navigation.PushAsync (pgCustomPage);
									} else {
										await Navigation.PushModalAsync (pgCustomPage);
									}
								}
							}
							continue;
						}
					}
				} catch (System.Exception ex) {
					GlobalIsError = true;
					progressStack.IsVisible = false;
					GlobalFunc.DisplayMessage ("Sorry!!!", ex.Message);
				}
				if (!GlobalIsError) {
					// Stage two: the command must split on ':' into exactly two parts, so a
					// command with extra colons, such as one holding a URL, is ignored here. Both
					// parts are compared in lower case.
					string[] sToken = cmd.Split (new char[]{ ':' });
					if (sToken.Length == 2) {
						if (sToken [0].ToLower () == "mbzmod") {
							e.Cancel = true;
							if (sToken [1].ToLower () == "mmauto") {
								// These null-conditional assignments do nothing when masterPage is
								// null. mmauto toggles the menu, and mmopen and mmclose set it
								// open or closed.
								GlobalVar.masterPage?.IsPresented = !GlobalVar.masterPage.IsPresented;
							} else if (sToken [1].ToLower () == "mmopen") {
								GlobalVar.masterPage?.IsPresented = true;
							} else if (sToken [1].ToLower () == "mmclose") {
								GlobalVar.masterPage?.IsPresented = false;
							} else if (sToken [1].ToLower () == "mmshare") {

							} else if (sToken [1].ToLower () == "aglogin") {
								await Navigation.PushAsync (new page_AgentLogin ());
							} else if (sToken [1].ToLower () == "clist") {
								if (GlobalVar.agentSettings != null)
									await Navigation.PushAsync (new page_AgentClientList (GlobalVar.agentSettings.AppInfo));
							} else if (sToken [1].ToLower () == "back") {
								await Navigation.PopAsync ();
							} else if (sToken [1].ToLower () == "backauto") {
                                // Uses the same leave rule as after a payment, but any navigation
                                // error is swallowed.
                                try  {
                                    if (Navigation.ModalStack.Count >= 1) {
                                        await Navigation.PopModalAsync();
                                   } else if (Navigation.NavigationStack.Count <= 1) {
                                        GlobalVar.masterPage.IsPresented = !GlobalVar.masterPage.IsPresented;
									} else {
                                        await Navigation.PopAsync();
									}
								} catch (System.Exception) {
								}
							} else if (sToken [1].ToLower () == "home") {
								await Navigation.PopToRootAsync ();
							} else {
								// Any other word is treated as a menu item id and looked up with
								// its original case. An unknown id shows an "In-correct link"
								// message.
								var dtItem = GlobalFunc.getMenuDataItem (sToken [1]);
								if (dtItem == null)
									GlobalFunc.DisplayMessage ("System", Extension.t ("In-correct link ") + sToken [1]);
								else {
									// Vibrates for 100 ms when the start-up settings ask for it
									// and the device has a vibrator.
									if (GlobalVar.StartUp.VibrateOnClick) {
										var v = (Vibrator)Forms.Context.GetSystemService("vibrator");
										if (v.HasVibrator) {
											v.Vibrate(100);
										}
									}
									// The item receives this page's bounds, with the width forced
									// to the screen width, before a page is built from it.
									dtItem.Bounds = this.Bounds;
									dtItem.Bounds.Width = GlobalVar.screenWidth;
									if (dtItem.loginRequired) {
										// For WebLogin and NativeLogin with LoginNeeded and no
										// GUID, a login page is pushed modally and the method
										// returns. The item is not opened, and any remaining
										// commands in the URL are dropped.
										if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.WebLogin) {
											if (GlobalVar.StartUp.LoginNeeded) {
												if (string.IsNullOrEmpty (GlobalVar.GUIDMMSS)) {
													var x = new page_Login ();
													x.ExitMode = myLoginWebView.enum_ExitMode.PopModal;
													await Navigation.PushModalAsync (x);
													return;
												}
											}
										} else if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.NativeLogin) {
											if (GlobalVar.StartUp.LoginNeeded) {
												if (string.IsNullOrEmpty (GlobalVar.GUIDMMSS)) {
													
													var _vm = LoginModule.ViewModelLocator.Instance.GetLoginPageViewModel ();
													// This handler only stores the returned GUID. Unlike
													// the startup command, it does not write the GUID
													// file.
													_vm.UserLoggedIn += (obj, ee) => {
														GlobalVar.GUIDMMSS = ee.Value;
														return;
													};
													var x = new LoginModule.LoginPage (_vm, GlobalVar.StartUp.LoginLogo, GlobalVar.LanguageName,
														GlobalVar.APPID, "http://api.appserver.example/api", "YOUR_CIPHER_KEY");
													await Navigation.PushModalAsync (new NavigationPage (x));
													return;
												}
											}
										} else if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.DeviceIDLogin) {
											// Device ID login is tried silently, and the item
											// opens whatever the result.
											if (string.IsNullOrWhiteSpace (GlobalVar.GUIDMMSS)) {
												string strErrMsg = "";
												if (!GlobalFunc.performLogin (out strErrMsg)) {
													GlobalFunc.DisplayMessage ("Login", strErrMsg);
												}
											}
										}
									}
									bool renewApp = GlobalVar.StartUp.renewApp;
									// The item's func code selects the page or action to run. An
									// unknown code shows an update message.
									switch (dtItem.func) {
									case "0": {
											var cp = new page_WebView (dtItem, renewApp);
											GlobalVar.masterPage?.IsPresented = false;
											await Navigation.PushAsync (cp);
											break;
										}
									case "1": {
											var cp = new page_maps (dtItem, renewApp);
											await Navigation.PushAsync (cp);
											break;
										}
									case "2":
										if (await DisplayAlert (dtItem.name, dtItem.number, Extension.t ("Call Now"), Extension.t ("Cancel"))) {
											Uri _uri = new Uri ("tel:" + dtItem.number);
											Device.OpenUri (_uri);
										}
										break;
                                    case "4": {
											var cp = new page_eComm (dtItem, renewApp);
											GlobalVar.masterPage?.IsPresented = false;
											await Navigation.PushAsync (cp);
											break;
										}
									case "8": {
											bool IsCameraGranted = false;
											// If the camera permission is not granted, the app
											// asks for it, showing a rationale first when the
											// platform says one is needed. An Unknown status ends
											// the case without the denial message, and any status
											// other than Granted ends it.
											var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
											if (status != PermissionStatus.Granted)
											{
												if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync (Permission.Camera)) {
													await DisplayAlert(Extension.t ("Camera"), Extension.t ("Access to camera is needed"), Extension.t ("OK"));
												}
												var results = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
												status = results [Permission.Camera];
											}

											if (status == PermissionStatus.Granted)
											{
												IsCameraGranted =true;
											}
											else if (status != PermissionStatus.Unknown)
											{
												await DisplayAlert(Extension.t ("Camera"), Extension.t ("Access to camera denial"), Extension.t ("OK"));
											}
											if (!IsCameraGranted)
												break;
											var scanner = new MobileBarcodeScanner();
											var options = new MobileBarcodeScanningOptions();
											// The scanner looks only for QR codes, with TryHarder
											// set so it spends more effort on each frame.
											options.PossibleFormats = new List<ZXing.BarcodeFormat>() { ZXing.BarcodeFormat.QR_CODE };
											options.TryHarder = true;
											scanner.CancelButtonText = Extension.t ("Cancel");
											scanner.FlashButtonText = Extension.t("Flash");
											scanner.AutoFocus();
											var result = await scanner.Scan (options);
											if (result != null) {
												var barcodeData = result.Text;
												// Only the last line of multi-line barcode text is
												// kept. For example, "A\nB\nC" becomes "C".
												if (barcodeData.IndexOf ("\n") >= 0) {
													var tokens = barcodeData.Split (new char[]{ '\n' });
													barcodeData = tokens [tokens.Length - 1];
												}
													var _barcodeModel = new DataStruc_Scanner_Req {
														BarcodeData = barcodeData,
														ModuleId=dtItem.moduleId
													};
													// A status of 0 is an error, shown only when
													// showErr2MobileUser is set. Any other status shows
													// the optional alert and runs urlComm through
													// page_UrlComm_LinkClicked with a null sender,
													// without awaiting it.
													var aResp = GlobalJSon.getData(_barcodeModel);
													if (aResp.status==0) {
														if (aResp.showErr2MobileUser) {
															GlobalFunc.DisplayMessage(dtItem.name,aResp.errMessage);
														}
													} else {
														if (!string.IsNullOrEmpty(aResp.alertMsg)) {
															GlobalFunc.DisplayMessage (aResp.alertTitle,aResp.alertMsg);
														}
														if (!string.IsNullOrEmpty (aResp.urlComm)) {
															page_UrlComm_LinkClicked(null,new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, aResp.urlComm));
														}
													}
											}
											break;
										}
									case "13":
										if (await DisplayAlert (dtItem.name, dtItem.number, Extension.t ("Send SMS"), Extension.t ("Cancel"))) {
											Uri _uri = new Uri ("sms:" + dtItem.number);
											Device.OpenUri (_uri);
										}
										break;
									case "14":
										try {
											Intent emailIntent = new Intent (Intent.ActionSend);
											emailIntent.SetType ("message/rfc822");
											emailIntent.PutExtra (Intent.ExtraEmail, new string[] { dtItem.email });
											emailIntent.PutExtra (Intent.ExtraSubject, dtItem.emailSubject);
											if (dtItem.emailIsHTML)
												emailIntent.PutExtra (Intent.ExtraHtmlText, dtItem.emailBody);
											else
												emailIntent.PutExtra (Intent.ExtraText, dtItem.emailBody);
											Forms.Context.StartActivity (Intent.CreateChooser (emailIntent, Extension.t ("Send email")));
										} catch (System.Exception) {
										}
										break;
									case "801": {
											var cp = new page_ExWebView (dtItem, renewApp);
											GlobalVar.masterPage?.IsPresented = false;
											await Navigation.PushAsync (cp);
											break;
										}
									case "802":
										// Logout clears the GUID first. WebLogin with LoginNeeded
										// and LoginOnStartUp shows the login page and returns.
										// OneTimeSMSActivation and NativeLogin delete the stored
										// GUID file, so the startup command asks again, and show
										// their login page. All other cases show the success
										// message.
										if (!string.IsNullOrEmpty (GlobalVar.GUIDMMSS)) {
											GlobalVar.GUIDMMSS = "";
											if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.WebLogin) {
												if (GlobalVar.StartUp.LoginNeeded && GlobalVar.StartUp.LoginOnStartUp) {
													var x = new page_Login ();
													x.ExitMode = myLoginWebView.enum_ExitMode.PopModal;
													await Navigation.PushModalAsync (x);
													return;
												}
											} else {
												if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.OneTimeSMSActivation) {
													string strGUIDFile = System.IO.Path.Combine (GlobalVar.documentsPath, "appOneTimeGUID.txt");
													try {
														if (System.IO.File.Exists (strGUIDFile)) {
															System.IO.File.Delete (strGUIDFile);
														}
													} catch {
													}
													var x = new page_Login ();
													x.ExitMode = myLoginWebView.enum_ExitMode.PopModal;
													await Navigation.PushModalAsync (x);
													return;
												} else if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.NativeLogin) {
													string strGUIDFile = System.IO.Path.Combine (GlobalVar.documentsPath, "appOneTimeGUID.txt");
													try {
														if (System.IO.File.Exists (strGUIDFile)) {
															System.IO.File.Delete (strGUIDFile);
														}
													} catch {
													}
													var _vm = LoginModule.ViewModelLocator.Instance.GetLoginPageViewModel ();
													_vm.UserLoggedIn += (obj, ee) => {
														GlobalVar.GUIDMMSS = ee.Value;
														return;
													};
													var x = new LoginModule.LoginPage (_vm, GlobalVar.StartUp.LoginLogo, GlobalVar.LanguageName,
														GlobalVar.APPID, "http://api.appserver.example/api", "YOUR_CIPHER_KEY");
													await Navigation.PushModalAsync (new NavigationPage (x));
													return;
												}
											}
											GlobalFunc.DisplayMessage ("Logout", "Logout successful");
										} else {
											GlobalFunc.DisplayMessage ("Logout", "Logout successful");
										}
										break;
									case "15": {
											var cp = new page_ContactUs (dtItem, renewApp);
											GlobalVar.masterPage?.IsPresented = false;
											await Navigation.PushAsync (cp);
											break;
										}
									case "20": {
											var cp = new page_PhotoGallery (dtItem, renewApp);
											await Navigation.PushAsync (cp);
											break;
										}
									case "998": {
											var cp = new page_SystemInfo (dtItem, renewApp);
											GlobalVar.masterPage?.IsPresented = false;
											await Navigation.PushAsync (cp);
											break;
										}
									case "995": {
											var cp = new page_LayoutConfig4Demo (dtItem, renewApp);
											GlobalVar.masterPage?.IsPresented = false;
											await Navigation.PushAsync (cp);
											break;
										}
									case "1001": {
											var cp = new page_TileCalculator (dtItem, renewApp);
											GlobalVar.masterPage?.IsPresented = false;
											await Navigation.PushAsync (cp);
											break;
										}
									default:
										GlobalFunc.DisplayMessage ("System", "Sorry, please find an update in the AppStore");
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Entry point for links that carry no form data. It forwards with "" and does not await,
		/// so it returns before the commands finish. An m_PostKey set by an earlier post-data call
		/// still applies to cp? downloads.
		/// </summary>
		public virtual async void page_UrlComm_LinkClicked(object sender, WebNavigatingEventArgs e) {
			page_UrlComm_LinkClicked_WithFormData (sender, e, "");
		}
		/// <summary>
		/// Stores the header name and value in fields before forwarding. They stay in effect for
		/// every later cp? or cpp? download started from this page, through any entry point, until
		/// they are reassigned.
		/// </summary>
		public virtual async void page_UrlComm_LinkClicked_WithPostData(object sender, WebNavigatingEventArgs e, string postKey, string postData) {
			m_PostKey = postKey;
			m_PostData = postData;
			page_UrlComm_LinkClicked_WithFormData (sender, e, "");
		}
	}
}
