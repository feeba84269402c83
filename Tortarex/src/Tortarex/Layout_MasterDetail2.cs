/*
 * Hosts the app's main screen as a master-detail page whose drawer and detail panes are both web
 * views, and turns special links clicked in them into native actions. The constructor builds both
 * web views and a loading overlay. OnAppearing then fills each pane once, either from a remote URL
 * or from a copy cached under the documents folder, and uses grabWebsite and downloadUrl to mirror
 * the images, stylesheets, scripts and url(...) assets each page refers to. Every navigation in
 * either web view passes through linkClicked. It cancels links using the mbzmod scheme and
 * dispatches them to share sheets, dialer, SMS, email, maps, QR scanning or pushed pages. All
 * asset downloads share the downloadCache table, so a URL already fetched is copied from disk
 * instead of fetched again.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Android.Provider;

using System.IO;
using System.Text.RegularExpressions;
using System.Net;
using Xamarin.Forms.Maps;
using Android.OS;
using Android.Text;

using Android.Content;

using System.Collections;
using Android.Telephony;

using Android.Gms.Gcm;
using Android.Gms.Gcm.Iid;
using Android.Gms.Common;
using Android.Support.V7;
using Android.Support.V4.App;
using Plugin.Permissions;

using ZXing.Mobile;
using ZXing;

namespace Tortarex
{
	/// <summary>
	/// Master-detail page whose Master and Detail content are built in code. The two web views must
	/// exist, which the constructor ensures, before OnAppearing assigns their sources.
	/// </summary>
	public class Layout_MasterDetail2:MasterDetailPage
	{
		

		/// <summary>
		/// Drawer web view. It is created in InitMenu, its Source is set in OnAppearing, and its
		/// Navigating event is routed to linkClicked.
		/// </summary>
		private WebView masterWV;
		/// <summary>
		/// Detail web view. It stays hidden until its first Navigated event, so the loading overlay
		/// behind it remains visible until then.
		/// </summary>
		private WebView detailWV;
		/// <summary>
		/// Run once for each menu item with func "11", on first appearance.
		/// </summary>
		private GPSHelper gpsHelper = new GPSHelper();

		/// <summary>
		/// Returns the text after the last '/': "img/icons/a.png" gives "a.png", and input without
		/// '/' comes back unchanged. A null input makes LastIndexOf throw, and the catch then
		/// returns that same null.
		/// </summary>
		string getFilename(string inputString)
		{
			try
			{

				int iPos = inputString.LastIndexOf("/");
				if (iPos >= 0)
				{
					inputString = inputString.Substring(iPos+1);
					return inputString;
				}
				else
					return inputString;
			}
			catch
			{
				return inputString;
			}
		}

		/// <summary>
		/// Tells whether strPath, once resolved to a full path, lies within strFolder. Both paths
		/// go through GetFullPath, so ".." segments are collapsed before comparing. Example: folder
		/// "/docs/master" with path "/docs/master/../x.png" resolves to "/docs/x.png", which does
		/// not start with "/docs/master/", so the result is false. An empty or null folder means
		/// the current directory. Any exception from path resolution yields false.
		/// </summary>
		private bool isInsideFolder(string strPath, string strFolder)
		{
			try
			{
				string strRoot = System.IO.Path.GetFullPath(string.IsNullOrEmpty(strFolder) ? "." : strFolder);
				// Appending the separator makes the prefix test match whole folder names, so
				// "/docs/master2/a" is not counted as inside "/docs/master".
				if (!strRoot.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
					strRoot += System.IO.Path.DirectorySeparatorChar;
				string strFull = System.IO.Path.GetFullPath(strPath);
				// Ordinal comparison is case-sensitive, so paths that differ only in letter case
				// count as outside.
				return strFull.StartsWith(strRoot, StringComparison.Ordinal);
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Maps a source URL to the local path it was first saved to. downloadUrl and the
		/// stylesheet branch of grabWebsite both use it, so a URL requested again for another
		/// destination is copied from disk rather than fetched. Entries are never removed for the
		/// life of this page.
		/// </summary>
		Hashtable downloadCache = new Hashtable();

		/// <summary>
		/// Saves the bytes at strUrl to strDestFilename and returns false instead of throwing on
		/// any failure. The first request for a URL downloads it, replaces any existing destination
		/// file, and records the pair in downloadCache. The pair is recorded only after the write
		/// succeeds, so a failed fetch is tried again next time. A later request for another
		/// destination copies the first file there; a request for the same destination does nothing
		/// and makes no network call.
		/// </summary>
		bool downloadUrl(string strUrl, string strDestFilename)
		{
			try
			{
				
				if (downloadCache[strUrl] == null)
				{
					System.Net.WebClient objWebClient = new System.Net.WebClient();
					byte[] arrData = objWebClient.DownloadData(strUrl);

					if (System.IO.File.Exists(strDestFilename))
					{
						System.IO.File.Delete(strDestFilename);
					}
					System.IO.File.WriteAllBytes(strDestFilename, arrData);
					objWebClient.Dispose();

					downloadCache.Add(strUrl, strDestFilename);
				}
				else
				{
					// The comparison ignores letter case, so a destination that differs only in
					// case is treated as the file already saved and nothing is copied.
					if (downloadCache[strUrl].ToString().ToLower() != strDestFilename.ToLower())
					{
						if (System.IO.File.Exists(strDestFilename))
						{
							System.IO.File.Delete(strDestFilename);
						}

						// File.Copy without the overwrite flag needs the destination to be absent,
						// which is why the delete comes just above.
						System.IO.File.Copy(downloadCache[strUrl].ToString(), strDestFilename);
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Mirrors the files that htmlString refers to into strStoreIntoFolder, so a page rendered
		/// with that folder as its base URL finds them locally. Five regular-expression passes
		/// cover img src, url(...), link href, script src and div data-src. Each reference is
		/// resolved against both the local folder and the folder part of strUrl. Existing files are
		/// kept unless renewApp is true. Returns false if any attempted download failed; skipped
		/// references do not affect the result. Exceptions outside the download calls, such as from
		/// CreateDirectory, propagate.
		/// </summary>
		bool grabWebsite(string strUrl, string htmlString, string strStoreIntoFolder, bool renewApp)
		{
			// Used only by the stylesheet pass for text downloads, and disposed at the end.
			System.Net.WebClient objWebClient = new System.Net.WebClient();


			// Set to false by any failed download and never reset, so a single failure makes the
			// whole grab report false.
			bool allSucceed = true;
			// Download all file in <img src="zzzz/zzzz/zzzz/xxx.yyy"/>

			string strUrlFolder = strUrl.Substring(0, strUrl.LastIndexOf("/"));
			foreach (System.Text.RegularExpressions.Match match in Regex.Matches(htmlString, "<img.+?src=[\"'](.+?)[\"'].*?>",
					System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				string strFileName = match.Groups[1].Value.ToString();
				// Path.Combine returns the second argument unchanged when it is rooted, so an
				// absolute reference would point outside the folder. The containment check below
				// skips that case as well as ".." escapes.
				string strSubFolder = System.IO.Path.Combine(strStoreIntoFolder, strFileName);
				if (!isInsideFolder(strSubFolder, strStoreIntoFolder))
				{
					continue;
				}
				// Local folder of the target file, found by its last '/'. It is created if missing
				// so the later write has a parent directory.
				string strFileFolder = strSubFolder.Substring(0, strSubFolder.LastIndexOf("/"));

				if (!System.IO.Directory.Exists(strFileFolder))
				{
					System.IO.Directory.CreateDirectory(strFileFolder);
				}
				// The single '|' evaluates both sides. Either a missing file or renewApp triggers
				// a download.
				if ((!System.IO.File.Exists(strSubFolder)) | renewApp)
				{

					string strDownPath = strUrlFolder + "/" + strFileName;
					// References that GlobalFunc.IsValidUrl does not accept are skipped without
					// counting as a failure.
					if (GlobalFunc.IsValidUrl(strDownPath))
					{
						if (!downloadUrl(strDownPath, strSubFolder))
						{
							allSucceed = false;
						}
					}
				}
			}
			//===========================================================================================================
			// Download all file in url(<file url should be in ("<....>") or ('<....>') or (<....>>) > )
			foreach (System.Text.RegularExpressions.Match match in Regex.Matches(htmlString, "url\\((.+?)\\)",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				// Captures the text between "url(" and the nearest ")": url(img/bg.jpg) gives
				// "img/bg.jpg". The remaining steps match the img pass.
				string strFileName = match.Groups[1].Value.ToString();
				string strSubFolder = System.IO.Path.Combine(strStoreIntoFolder, strFileName);
				if (!isInsideFolder(strSubFolder, strStoreIntoFolder))
				{
					continue;
				}
				string strFileFolder = strSubFolder.Substring(0, strSubFolder.LastIndexOf("/"));

				if (!System.IO.Directory.Exists(strFileFolder))
				{
					System.IO.Directory.CreateDirectory(strFileFolder);
				}
				if ((!System.IO.File.Exists(strSubFolder)) | renewApp)
				{
					string strDownPath = strUrlFolder + "/" + strFileName;
					if (GlobalFunc.IsValidUrl(strDownPath))
					{
						if (!downloadUrl(strDownPath, strSubFolder))
						{
							allSucceed = false;
						}
					}
				}
			}
			//===========================================================================================================

			// Download all file in <link href="zzzz/zzzz/zzzz/xxx.yyy"/>
			foreach (System.Text.RegularExpressions.Match match in Regex.Matches(htmlString, "<link.+?href=[\"'](.+?)[\"'].*?>",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				string strFileName = match.Groups[1].Value.ToString();
				string strSubFolder = System.IO.Path.Combine(strStoreIntoFolder, strFileName);
				if (!isInsideFolder(strSubFolder, strStoreIntoFolder))
				{
					continue;
				}
				string strFileFolder = strSubFolder.Substring(0, strSubFolder.LastIndexOf("/"));

				if (!System.IO.Directory.Exists(strFileFolder))
				{
					System.IO.Directory.CreateDirectory(strFileFolder);
				}

				if (strFileName.IndexOf("http://") < 0)
				{
					string strDownPath = strUrlFolder + "/" + strFileName;
					strDownPath = strDownPath.Substring(0, strDownPath.LastIndexOf("/"));

					string strData = "";
					// A stored copy is reused as the text to scan unless renewApp forces a fresh
					// download.
					if ((System.IO.File.Exists(strSubFolder)) & (!renewApp))
					{
						strData = System.IO.File.ReadAllText(strSubFolder);
					}
					else
					{
						try
						{
							string strFilePath = strUrlFolder + "/" + strFileName;

							// Same caching rule as downloadUrl, applied to text. The first fetch
							// writes the file and records it. Later requests copy the recorded
							// file when the destination differs, then read the destination back
							// for scanning.
							if (downloadCache[strFilePath] == null)
							{
								strData = objWebClient.DownloadString(strFilePath);
								if (System.IO.File.Exists(strSubFolder))
								{
									System.IO.File.Delete(strSubFolder);
								}
								System.IO.File.WriteAllText(strSubFolder, strData);
								downloadCache.Add(strFilePath, strSubFolder);
							}
							else
							{
								if (downloadCache[strFilePath].ToString().ToLower() != strSubFolder.ToLower())
								{
									if (System.IO.File.Exists(strSubFolder))
									{
										System.IO.File.Delete(strSubFolder);
									}
									System.IO.File.Copy(downloadCache[strFilePath].ToString(), strSubFolder);
								}
								strData = System.IO.File.ReadAllText(strSubFolder);
							}
						}
						catch
						{
							// On failure strData stays empty, so the nested scan below finds
							// nothing.
							allSucceed = false;
						}
					}

					//===========================================================================================================
					// Download all file in url(<file url should be in ("<....>") or ('<....>') or (<....>>) > )
					foreach (System.Text.RegularExpressions.Match match2 in Regex.Matches(strData, "url\\(\"?'?(.+?)\"?'?\\)",
						System.Text.RegularExpressions.RegexOptions.IgnoreCase))
					{
						string strFileName2 = match2.Groups[1].Value.ToString();
						string strSubFolder2 = System.IO.Path.Combine(strFileFolder, strFileName2);
						// Containment is checked against the root store folder, not the stylesheet
						// folder. That allows "../" to step from css/ into sibling folders.
						if (!isInsideFolder(strSubFolder2, strStoreIntoFolder))
						{
							continue;
						}
						string strFileFolder2 = strSubFolder2.Substring(0, strSubFolder2.LastIndexOf("/"));

						if (!System.IO.Directory.Exists(strFileFolder2))
						{
							System.IO.Directory.CreateDirectory(strFileFolder2);
						}
						if ((!System.IO.File.Exists(strSubFolder2)) | renewApp)
						{
							string strDownPath2 = strDownPath + "/" + strFileName2;
							if (GlobalFunc.IsValidUrl(strDownPath2))
							{
								if (!downloadUrl(strDownPath2, strSubFolder2))
								{
									allSucceed = false;
								}
							}
						}
					}
					//===========================================================================================================

				}
			}
			//===========================================================================================================



			// Download all file in <script src="zzzz/zzzz/zzzz/xxx.yyy"/>
			foreach (System.Text.RegularExpressions.Match match in Regex.Matches(htmlString, "<script.+?src=[\"'](.+?)[\"'].*?>",
				System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				string strFileName = match.Groups[1].Value.ToString();
				string strSubFolder = System.IO.Path.Combine(strStoreIntoFolder, strFileName);
				if (!isInsideFolder(strSubFolder, strStoreIntoFolder))
				{
					continue;
				}
				string strFileFolder = strSubFolder.Substring(0, strSubFolder.LastIndexOf("/"));

				if (!System.IO.Directory.Exists(strFileFolder))
				{
					System.IO.Directory.CreateDirectory(strFileFolder);
				}
				if ((((!System.IO.File.Exists(strSubFolder)) | renewApp)) && (strFileName.IndexOf("http://") < 0))
				{
					string strDownPath = strUrlFolder + "/" + strFileName;

					if (GlobalFunc.IsValidUrl(strDownPath))
					{
						if (!downloadUrl(strDownPath, strSubFolder))
						{
							allSucceed = false;
						}
					}
				}
			}

			//===========================================================================================================
			// Download all file in <div ...	data-src="zzzz/zzzz/zzzz/xxx.yyy"	...>
			foreach (System.Text.RegularExpressions.Match match in Regex.Matches(htmlString, "<div.+?data-src=[\"'](.+?)[\"'].*?>",
					System.Text.RegularExpressions.RegexOptions.IgnoreCase))
			{
				// Same handling as scripts, applied to the data-src attribute of div tags.
				string strFileName = match.Groups[1].Value.ToString();
				string strSubFolder = System.IO.Path.Combine(strStoreIntoFolder, strFileName);
				if (!isInsideFolder(strSubFolder, strStoreIntoFolder))
				{
					continue;
				}
				string strFileFolder = strSubFolder.Substring(0, strSubFolder.LastIndexOf("/"));

				if (!System.IO.Directory.Exists(strFileFolder))
				{
					System.IO.Directory.CreateDirectory(strFileFolder);
				}
				if ((((!System.IO.File.Exists(strSubFolder)) | renewApp)) && (strFileName.IndexOf("http://") < 0))
				{
					string strDownPath = strUrlFolder + "/" + strFileName;

					if (GlobalFunc.IsValidUrl(strDownPath))
					{
						if (!downloadUrl(strDownPath, strSubFolder))
						{
							allSucceed = false;
						}
					}
				}
			}
			//===========================================================================================================

			objWebClient.Dispose();

			return allSucceed;
		}
		/// <summary>
		/// Builds the drawer pane: a web view sized from the GlobalVar screen dimensions, wrapped
		/// in a ContentPage titled from the startup settings. It then builds the detail pane.
		/// Sources for both are assigned later, in OnAppearing.
		/// </summary>
		void InitMenu(MenuDataItem[] mnuItems, bool renewApp)
		{
			

			masterWV = new WebView
			{
				WidthRequest = GlobalVar.screenWidth,
				HeightRequest = GlobalVar.screenHeight-500
			};
			// Every link clicked in the drawer, including mbzmod commands, passes through
			// linkClicked.
			masterWV.Navigating += linkClicked;

			Master = new ContentPage
			{
				Title = GlobalVar.StartUp.title,
				Content = masterWV
			};
			initDetailPage(renewApp);
		}

		/// <summary>
		/// Builds the detail pane as an AbsoluteLayout that stacks a spinner and loading text under
		/// a hidden detail web view. The web view becomes visible on its first completed navigation
		/// and covers the overlay, so the loading message shows until content has loaded.
		/// </summary>
		void initDetailPage(bool renewApp)
		{


			AbsoluteLayout outsideLayout = new AbsoluteLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			// The spinner is centred horizontally and placed a third of the way down. With
			// screenWidth 1080 and screenHeight 1920 it sits at x = (1080 − 100) / 2 = 490 and y =
			// (1920 − 100) / 3 ≈ 606.7.
			var activityIndicator = new ActivityIndicator
			{
				IsRunning = true,
				WidthRequest = 100,
				HeightRequest = 100
			};

			// Position and size the ActivityIndicator.
			AbsoluteLayout.SetLayoutBounds(activityIndicator,
				new Rectangle(
					(GlobalVar.screenWidth - activityIndicator.WidthRequest) / 2,
					(GlobalVar.screenHeight - activityIndicator.HeightRequest) / 3,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize));

			// Build the page.
			outsideLayout.Children.Add(activityIndicator);


			Label loadingLabel = new Label
			{
				Text = GlobalVar.StartUp.loadingText,
				WidthRequest = GlobalVar.screenWidth,
				XAlign = TextAlignment.Center
			};
			// The label spans the full width and sits 20 above the spinner's top, about 586.7 in
			// the 1920 example, with its text centred.
			AbsoluteLayout.SetLayoutBounds(loadingLabel,
				new Rectangle(
					0,
					(GlobalVar.screenHeight - activityIndicator.HeightRequest) / 3 - 20,
					AbsoluteLayout.AutoSize,
					AbsoluteLayout.AutoSize)
			);
			outsideLayout.Children.Add(loadingLabel);


			// Added last, so once visible it is drawn above the spinner and label.
			detailWV = new WebView
			{
				WidthRequest = GlobalVar.screenWidth,
				HeightRequest = GlobalVar.screenHeight,
				IsVisible = false
			};
			detailWV.Navigating += linkClicked;

			// Fires after every navigation, but only the first one changes anything; the web view
			// then stays visible for later loads.
			detailWV.Navigated += (sender, e) =>
			{
				detailWV.IsVisible = true;
			};
			AbsoluteLayout.SetLayoutBounds(detailWV,
				new Rectangle(
					0,
					0,
					Xamarin.Forms.AbsoluteLayout.AutoSize,
					Xamarin.Forms.AbsoluteLayout.AutoSize));
			outsideLayout.Children.Add(detailWV);



			// The background comes from the startup alphaBgColor hex string via
			// GlobalFunc.HexColorCode2Color, and shows behind the overlay before the web view
			// appears.
			Detail = new ContentPage
			{
				Content = new StackLayout
				{
					BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
					Spacing = 0,
					HorizontalOptions = LayoutOptions.Start,
					VerticalOptions = LayoutOptions.Start,
					Orientation = StackOrientation.Vertical,
					Children = { outsideLayout }
				}
			};

		}

		/// <summary>
		/// Fills the three placeholder comments in page HTML with the app version, device id and
		/// app id. String.Replace substitutes every occurrence, and text without a placeholder is
		/// returned unchanged. OnAppearing calls this only on the HTML handed to the web view,
		/// never on the copy written to disk, so cached files keep their placeholders.
		/// </summary>
		string insertMbzVar(string inputString)
		{

			if (inputString.IndexOf("<!--{{mbzversion}}-->") >= 0)
			{
				inputString = inputString.Replace("<!--{{mbzversion}}-->", GlobalVar.APPVer);
			}
			if (inputString.IndexOf("<!--{{mbzdeviceid}}-->") >= 0)
			{
				inputString = inputString.Replace("<!--{{mbzdeviceid}}-->", GlobalVar.deviceId);
			}
			if (inputString.IndexOf("<!--{{mbzappid}}-->") >= 0)
			{
				inputString = inputString.Replace("<!--{{mbzappid}}-->", GlobalVar.APPID.ToString());
			}
			return inputString;
		}

		/// <summary>
		/// Parses "a=1&amp;b=2" into a table {a: 1, b: 2}. Values stay URL-encoded, and callers
		/// decode them. Pairs without '=' are dropped, and only the text between the first and
		/// second '=' is kept, so "u=x=y" gives "x". A repeated key makes Hashtable.Add throw
		/// ArgumentException, which linkClicked's outer catch swallows.
		/// </summary>
		Hashtable HashQueryString(string inputString)
		{
			Hashtable resp = new Hashtable();

			foreach(string pair in inputString.Split('&'))
			{
				string[] parts = pair.Split('=');
				if (parts.Length>=2)
				{
					resp.Add(parts[0], parts[1]);
				}
			}
			return resp;
		}

		/// <summary>
		/// Offers a share sheet with translated button labels and acts on the one picked. The
		/// result is compared with the same translated strings, so Cancel or dismissing the sheet
		/// matches nothing and does nothing. Social choices open a modal page_ShareSocialNetwork
		/// with the URL and text; SMS and Email hand off to Android apps through intents. Because
		/// it is async void, callers do not wait for it.
		/// </summary>
		async void showShareMenu(string strUrl, string strText)
		{
			var action = await DisplayActionSheet(
				TallaRia.Extension.t("Share via:"),
				TallaRia.Extension.t("Cancel"),
				null,
				TallaRia.Extension.t("Facebook"),
				TallaRia.Extension.t("Twitter"),
				TallaRia.Extension.t("Google+"),
				TallaRia.Extension.t("LinkedIn"),
				TallaRia.Extension.t("SMS"),
				TallaRia.Extension.t("Email"));

			
			if (action == TallaRia.Extension.t("Facebook"))
			{
				page_ShareSocialNetwork pgShareSocialNetwork = new page_ShareSocialNetwork(
					SocialType.Facebook, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync(pgShareSocialNetwork);
			}
			else if (action == TallaRia.Extension.t("Twitter"))
			{
				page_ShareSocialNetwork pgShareSocialNetwork = new page_ShareSocialNetwork(
					SocialType.Twitter, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync(pgShareSocialNetwork);
			}
			else if (action == TallaRia.Extension.t("Google+"))
			{
				page_ShareSocialNetwork pgShareSocialNetwork = new page_ShareSocialNetwork(
					SocialType.GooglePlus, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync(pgShareSocialNetwork);
			}
			else if (action == TallaRia.Extension.t("LinkedIn"))
			{
				page_ShareSocialNetwork pgShareSocialNetwork = new page_ShareSocialNetwork(
					SocialType.LinkedIn, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync(pgShareSocialNetwork);
			}
			else if (action == TallaRia.Extension.t("SMS"))
			{
				// ACTION_SENDTO with an empty smsto: address opens the messaging app with the body
				// prefilled and no recipient.
				var smsIntent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("smsto:"));
				smsIntent.PutExtra("sms_body", strText + "\n" + strUrl);
				Forms.Context.StartActivity(smsIntent);
			}
			else if (action == TallaRia.Extension.t("Email"))
			{
				// The message/rfc822 type limits the chooser to email apps. Both an HTML body with
				// a link and a plain-text body are supplied.
				var emlIntent = new Intent(Android.Content.Intent.ActionSend);
				emlIntent.SetType("message/rfc822");
				emlIntent.PutExtra(Android.Content.Intent.ExtraSubject, strText);
				emlIntent.PutExtra(Android.Content.Intent.ExtraHtmlText, strText + "<br>" + "<a href=\"" + strUrl + "\">" + strUrl + "</a>");
				emlIntent.PutExtra(Android.Content.Intent.ExtraText, strText + "\n" + strUrl);
				Forms.Context.StartActivity(Android.Content.Intent.CreateChooser(emlIntent, TallaRia.Extension.t("Send email")));
			}
		}

		/// <summary>
		/// Intercepts navigations from both web views and from QR scan results. Two stages run in
		/// order. First, URLs beginning "mbzmod:" followed by a command and a '?' query are parsed
		/// and acted on, each branch returning when done. Second, a URL that splits on ':' into
		/// exactly "mbzmod" and one word is handled as a drawer, navigation or menu command. Other
		/// URLs fall through both stages and load normally. e.Cancel must be set before any await,
		/// because an async void handler returns to the event raiser at its first await.
		/// </summary>
		async void linkClicked(object sender, WebNavigatingEventArgs e)
		{
			string strUrl = e.Url;

			#region "動態建立功能"
			try
			{
				string strBuffer = strUrl;
				// Case-sensitive. An uppercase scheme skips this stage but can still match stage
				// two, which lowercases its tokens.
				if (strBuffer.StartsWith("mbzmod:"))
				{
					e.Cancel = true;
					// 7 is the length of "mbzmod:". Each command branch below cuts off its own
					// prefix the same way, such as 8 for "mmshare?".
					strBuffer = strBuffer.Substring(7);
					if(strBuffer.StartsWith("mmshare?")) //mbzmod:mmshare?
					{
						strBuffer = strBuffer.Substring(8);
						Hashtable eToken = HashQueryString(strBuffer);
						string strLinkUrl;
						if(eToken["url"] != null)
						{
							// A missing key becomes "", so "mbzmod:mmshare?txt=Hi" shares the text
							// with an empty URL.
							strLinkUrl = System.Net.WebUtility.UrlDecode(eToken["url"].ToString());
						}
						else
						{
							strLinkUrl = "";
						}

						string strLinkTxt;
						if (eToken["txt"] != null)
						{
							strLinkTxt = System.Net.WebUtility.UrlDecode(eToken["txt"].ToString());
						}
						else
						{
							strLinkTxt = "";
						}
						// Not awaited; the handler returns while the share sheet is still open.
						showShareMenu(strLinkUrl, strLinkTxt);

						return;
					}
					else if(strBuffer.StartsWith("smsto?"))
					{
						strBuffer = strBuffer.Substring(6);
						Hashtable eToken = HashQueryString(strBuffer);
						string strName;
						if (eToken["name"] != null)
						{
							strName = System.Net.WebUtility.UrlDecode(eToken["name"].ToString());
						}
						else
						{
							strName = "";
						}
						string number;
						if (eToken["number"] != null)
						{
							number = System.Net.WebUtility.UrlDecode(eToken["number"].ToString());
						}
						else
						{
							number = "";
						}

						// Shows the name as the title and the number as the message. The sms: URI
						// is opened only if the user confirms.
						if (await DisplayAlert(strName, number, TallaRia.Extension.t("Send SMS"), TallaRia.Extension.t("Cancel")))
						{
							Device.OpenUri(new Uri("sms:" + number));
						}
						return;
					}
					else if (strBuffer.StartsWith("callto?"))
					{
						strBuffer = strBuffer.Substring(7);
						Hashtable eToken = HashQueryString(strBuffer);
						string strName;
						if (eToken["name"] != null)
						{
							strName = System.Net.WebUtility.UrlDecode(eToken["name"].ToString());
						}
						else
						{
							strName = "";
						}
						string number;
						if (eToken["number"] != null)
						{
							number = System.Net.WebUtility.UrlDecode(eToken["number"].ToString());
						}
						else
						{
							number = "";
						}

						if (await DisplayAlert(strName, number, TallaRia.Extension.t("Call Now"), TallaRia.Extension.t("Cancel")))
						{
							Device.OpenUri(new Uri("tel:" + number));
						}

						return;
					}
					else if (strBuffer.StartsWith("emailto?"))
					{
						// emailto reads email, subject, body and ishtml. ishtml must be exactly
						// "1" for the body to be sent as HTML; any other value sends plain text.
						strBuffer = strBuffer.Substring(8);
						Hashtable eToken = HashQueryString(strBuffer);

						string email;
						if (eToken["email"] != null)
						{
							email = System.Net.WebUtility.UrlDecode(eToken["email"].ToString());
						}
						else
						{
							email = "";
						}
						string emailSubject;
						if (eToken["subject"] != null)
						{
							emailSubject = System.Net.WebUtility.UrlDecode(eToken["subject"].ToString());
						}
						else
						{
							emailSubject = "";
						}
						string emailBody;
						if (eToken["body"] != null)
						{
							emailBody = System.Net.WebUtility.UrlDecode(eToken["body"].ToString());
						}
						else
						{
							emailBody = "";
						}
						string emailIsHTML;
						if (eToken["ishtml"] != null)
						{
							emailIsHTML = System.Net.WebUtility.UrlDecode(eToken["ishtml"].ToString());
						}
						else
						{
							emailIsHTML = "";
						}
						bool bEmailIsHTML;
						if (emailIsHTML == "1")
						{
							bEmailIsHTML = true;
						}
						else
						{
							bEmailIsHTML = false;
						}

						try
						{
							var emlIntent = new Intent(Android.Content.Intent.ActionSend);
							emlIntent.SetType("message/rfc822");
							emlIntent.PutExtra(Android.Content.Intent.ExtraEmail, new[] { email });
							emlIntent.PutExtra(Android.Content.Intent.ExtraSubject, emailSubject);
							if (bEmailIsHTML)
								emlIntent.PutExtra(Android.Content.Intent.ExtraHtmlText, emailBody);
							else
								emlIntent.PutExtra(Android.Content.Intent.ExtraText, emailBody);
							Forms.Context.StartActivity(Android.Content.Intent.CreateChooser(emlIntent, TallaRia.Extension.t("Send email")));
							return;
						}
						catch(Exception)
						{
							// An intent failure ends the handler quietly, so stage two does not
							// run.
							return;
						}
					}
					else if (strBuffer.StartsWith("mapnavi?"))
					{
						strBuffer = strBuffer.Substring(8);
						Hashtable eToken = HashQueryString(strBuffer);
						string strName;
						if (eToken["name"] != null)
						{
							strName = System.Net.WebUtility.UrlDecode(eToken["name"].ToString());
						}
						else
						{
							strName = "";
						}
						string lon;
						if (eToken["lon"] != null)
						{
							lon = System.Net.WebUtility.UrlDecode(eToken["lon"].ToString());
						}
						else
						{
							lon = "";
						}
						string lat;
						if (eToken["lat"] != null)
						{
							lat = System.Net.WebUtility.UrlDecode(eToken["lat"].ToString());
						}
						else
						{
							lat = "";
						}
						string waze;
						if (eToken["waze"] != null)
						{
							waze = System.Net.WebUtility.UrlDecode(eToken["waze"].ToString());
						}
						else
						{
							waze = "";
						}
						string google;
						if (eToken["google"] != null)
						{
							google = System.Net.WebUtility.UrlDecode(eToken["google"].ToString());
						}
						else
						{
							google = "";
						}
						string maps;
						if (eToken["maps"] != null)
						{
							maps = System.Net.WebUtility.UrlDecode(eToken["maps"].ToString());
						}
						else
						{
							maps = "";
						}
						// Only apps flagged with "1" appear as choices; if none are flagged, the
						// sheet holds only Cancel. The choice labels are untranslated words, which
						// is why the comparisons below use literals.
						List<string> otherApps = new List<string>();
						if (maps == "1")
							otherApps.Add("Maps");
						if (waze == "1")
							otherApps.Add("Waze");
						if (google == "1")
							otherApps.Add("Google");
						var action = await DisplayActionSheet(
							TallaRia.Extension.t("Direction to ") + strName + ":",
							TallaRia.Extension.t("Cancel"),
							null,
							otherApps.ToArray());
						if (action == "Maps")
							Device.OpenUri(new Uri(string.Format("http://maps.apple.com/?q={0},{1}", lat, lon)));
						else if (action == "Google")
							Device.OpenUri(new Uri(string.Format("comgooglemaps://?q={0},{1}", lat, lon)));
						else if (action == "Waze")
							Device.OpenUri(new Uri(string.Format("waze://?ll={0},{1}&navigate=yes", lat, lon)));

						return;
					}
					else if (strBuffer.StartsWith("map?")) //mbzmod:map?
					{
						strBuffer = strBuffer.Substring(4);
						Hashtable eToken = HashQueryString(strBuffer);
						string lon;
						if (eToken["lon"] != null)
						{
							lon = System.Net.WebUtility.UrlDecode(eToken["lon"].ToString());
						}
						else
						{
							lon = "";
						}
						string lat;
						if (eToken["lat"] != null)
						{
							lat = System.Net.WebUtility.UrlDecode(eToken["lat"].ToString());
						}
						else
						{
							lat = "";
						}
						string title;
						if (eToken["title"] != null)
						{
							title = System.Net.WebUtility.UrlDecode(eToken["title"].ToString());
						}
						else
						{
							title = "";
						}
						string detail;
						if (eToken["detail"] != null)
						{
							detail = System.Net.WebUtility.UrlDecode(eToken["detail"].ToString());
						}
						else
						{
							detail = "";
						}
						// Parsed with the invariant culture, so "22.3" reads the same under any
						// device locale. A missing or malformed value throws FormatException; the
						// outer catch swallows it and the URL goes on to stage two.
						page_mapsEx pgMapEx = new page_mapsEx(double.Parse(lat, CultureInfo.InvariantCulture), double.Parse(lon, CultureInfo.InvariantCulture), title, detail);

						await this.Navigation.PushAsync(pgMapEx);

						return;
					}
					else if (strBuffer.StartsWith("winopen?") || strBuffer.StartsWith("popup?"))
					{
						// winopen pushes onto the navigation stack, while popup pushes modally.
						bool bIsModal = false;
						if (strBuffer.StartsWith("winopen?"))
						{
							strBuffer = strBuffer.Substring(8);
						}
						else if (strBuffer.StartsWith("popup?"))
						{
							strBuffer = strBuffer.Substring(6);
							bIsModal = true;
						}
						Hashtable eToken = HashQueryString(strBuffer);
						string strLoadUrl;
						if (eToken["url"] != null)
						{
							strLoadUrl = System.Net.WebUtility.UrlDecode(eToken["url"].ToString());
						}
						else
						{
							strLoadUrl = "";
						}
						page_WebBrowser pgBrowser = new page_WebBrowser(
					              strLoadUrl,
					              page_WebBrowser.sourceType.URL,
					              true);
						if (!bIsModal)
							await this.Navigation.PushAsync(pgBrowser);
						else
							await this.Navigation.PushModalAsync(pgBrowser);
						return;
					}
					else if (strBuffer.StartsWith("lv?") || strBuffer.StartsWith("lvp?")) //lv as list view
					{
						bool bIsModal = false;
						if (strBuffer.StartsWith("lv?")) //open the target page in current page or new page
						{
							bIsModal = false;
							strBuffer = strBuffer.Substring(3);
						}
						else //open the target page in modal
						{
							bIsModal = true;
							strBuffer = strBuffer.Substring(4);
						}
						Hashtable eToken = HashQueryString(strBuffer);
						string strLoadUrl;
						if (eToken["url"] != null)
						{
							strLoadUrl = System.Net.WebUtility.UrlDecode(eToken["url"].ToString());
						}
						else
						{
							strLoadUrl = "";
						}

						// modid defaults to "0" and is read with long.Parse, so a non-numeric
						// modid throws and ends up in the outer catch.
						string strModuleId = "0"; // by default modid = 0
						if (eToken["modid"] != null)
						{
							strModuleId = eToken["modid"].ToString();
						}

						page_listview pgListView = new page_listview(strLoadUrl, long.Parse(strModuleId));
						if (!bIsModal)
							await this.Navigation.PushAsync(pgListView);
						else
							await this.Navigation.PushModalAsync(pgListView);
						return;
					}

					else if (strBuffer.StartsWith("cp?") || strBuffer.StartsWith("cpp?")) //web as web page
					{
						bool bIsModal = false;
						if (strBuffer.StartsWith("cp?")) //open the target page in current page or new page
						{
							bIsModal = false;
							strBuffer = strBuffer.Substring(3);
						}
						else //open the target page in modal
						{
							bIsModal = true;
							strBuffer = strBuffer.Substring(4);
						}
						Hashtable eToken = HashQueryString(strBuffer);
						string strLoadUrl;
						if (eToken["url"] != null)
						{
							strLoadUrl = System.Net.WebUtility.UrlDecode(eToken["url"].ToString());
						}
						else
						{
							strLoadUrl = "";
						}

						string strModuleId = "0"; // by default modid = 0
						if (eToken["modid"] != null)
						{
							strModuleId = eToken["modid"].ToString();
						}


						page_eComm pgCustomPage = new page_eComm(strLoadUrl, long.Parse(strModuleId));

						if (!bIsModal)
							await this.Navigation.PushAsync(pgCustomPage);
						else
							await this.Navigation.PushModalAsync(pgCustomPage);
						return;
					}
				}
			}
			catch(Exception)
			{
			}
			#endregion





			// Stage two. "mbzmod:home" splits into exactly two tokens, while "mbzmod:x:y" does not
			// qualify. A stage-one URL whose handling threw also arrives here, with the whole
			// "command?query" text as the second token.
			string[] sToken = strUrl.Split(':');
			if ((sToken.Length==2) 
				&& (sToken[0].ToLower() == "mbzmod"))
			{
				e.Cancel = true;

				// mmauto toggles the drawer; mmopen and mmclose set it. Tokens are lowercased, so
				// "MMOPEN" works as well.
				if (sToken[1].ToLower() == "mmauto")
				{
					this.IsPresented = !this.IsPresented;
				}
				else if (sToken[1].ToLower() == "mmopen")
				{
					this.IsPresented = true;
				}
				else if (sToken[1].ToLower() == "mmclose")
				{
					this.IsPresented = false;
				}
				else if (sToken[1].ToLower() == "mmshare")
				{
				}
				
				else if (sToken[1].ToLower() == "aglogin")
				{
					await this.Navigation.PushAsync(new page_AgentLogin());
				}
				else if (sToken[1].ToLower() == "clist")
				{
					// clist does nothing until agentSettings has been loaded.
					if (GlobalVar.agentSettings != null)
					{
						await this.Navigation.PushAsync(new page_AgentClientList(GlobalVar.agentSettings.AppInfo));
					}
				}
				else if (sToken[1].ToLower() == "back")
				{
					await this.Navigation.PopAsync();
				}
				else if (sToken[1].ToLower() == "backauto")
				{
					// backauto chooses how to go back. With more than one modal stacked it pops a
					// modal. Otherwise it pops a pushed page, or, at the root, toggles the drawer.
					// Errors from popping are ignored.
					try
					{
						// The count is compared with 1, so a single modal page is not popped here
						// and the navigation-stack branch runs instead.
						if (this.Navigation.ModalStack.Count>1)
						{
							await this.Navigation.PopModalAsync();
						}
						else
						{
							if (this.Navigation.NavigationStack.Count<=1)
							{
								this.IsPresented = !this.IsPresented;
							}
							else
							{
								await this.Navigation.PopAsync();
							}
						}
					}
					catch (Exception)
					{
					}
					
				}
				else if (sToken[1].ToLower() == "home")
				{
					await this.Navigation.PopToRootAsync();
				}
				else
				{
					// Any other word is looked up as a menu item id through
					// GlobalFunc.getMenuDataItem. An unknown id shows a message naming the token.
					MenuDataItem tempMenuData = GlobalFunc.getMenuDataItem(sToken[1]);

					if(tempMenuData == null)
					{
						GlobalFunc.DisplayMessage("System", TallaRia.Extension.t("In-correct link ") + sToken[1]);
					}
					else
					{

						if (GlobalVar.StartUp.VibrateOnClick)
						{
							var vibrator = (Android.OS.Vibrator)Forms.Context.GetSystemService(Android.Content.Context.VibratorService);
							if (vibrator.HasVibrator)
							{
								// A 100 ms vibration, skipped on devices without a vibrator.
								vibrator.Vibrate(100);
							}
						}

						
						// Copies this page's current Bounds onto the menu item before it is passed
						// to the pages below.
						tempMenuData.Bounds = Bounds; //making condition for popup
						
						// The single '&' evaluates all four conditions: the item needs login, the
						// app uses web login, login is enabled, and no session GUID is stored.
						// When all hold, the login page is pushed modally instead of the item's
						// page, and this handler does not open the item afterwards.
						if (tempMenuData.loginRequired & GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.WebLogin & GlobalVar.StartUp.LoginNeeded & string.IsNullOrEmpty(GlobalVar.GUIDMMSS))
						{
							page_Login pgLogin = new page_Login();
							pgLogin.ExitMode = myLoginWebView.enum_ExitMode.PopModal;
							await this.Navigation.PushModalAsync(pgLogin);
						}
						else
						{



							bool renewApp = GlobalVar.StartUp.renewApp;

							// func is a string code, and each case builds the matching page or
							// action. Codes not listed here, including "11", which OnAppearing
							// uses for GPS, show the update message.
							switch (tempMenuData.func)
							{
								case "0": //GlobalVar.FuncType.WebLink:
									page_WebView pgWebView = new page_WebView(tempMenuData, renewApp);
									// Cases that set IsPresented to false close the drawer so the
									// pushed page is in view.
									IsPresented = false;
									await this.Navigation.PushAsync(pgWebView);
									break;
								case "1": //GlobalVar.FuncType.MapLink:
									page_maps pgMap = new page_maps(tempMenuData, renewApp);
									await this.Navigation.PushAsync(pgMap);
									break;
								case "2": //GlobalVar.FuncType.PhoneLink:
									if (await DisplayAlert(tempMenuData.name, tempMenuData.number, TallaRia.Extension.t("Call Now"), TallaRia.Extension.t("Cancel")))
									{
										Device.OpenUri(new Uri("tel:" + tempMenuData.number));
									}
									break;
								case "4": //GlobalVar.FuncType.CustomPage:
									page_eComm pgCustomPage = new page_eComm(tempMenuData, renewApp);
									GlobalVar.masterPage.IsPresented = false;
									await this.Navigation.PushAsync(pgCustomPage);
									break;
								case "8": //QR Code
									// QR scan: checks camera permission, shows an explanation and
									// requests it when needed, then scans for QR codes only.
									bool IsCameraGranted = false;
									var cameraStatus = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Camera);
									if (cameraStatus != Plugin.Permissions.Abstractions.PermissionStatus.Granted)
									{
										if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Plugin.Permissions.Abstractions.Permission.Camera))
										{
											await DisplayAlert(TallaRia.Extension.t("Camera"), TallaRia.Extension.t("Permission is required to access for camera"), TallaRia.Extension.t("OK"));
										}
										var results = await CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Camera);
										cameraStatus = results[Plugin.Permissions.Abstractions.Permission.Camera];
									}

									if (cameraStatus == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
									{
										IsCameraGranted = true;
									}
									else if (cameraStatus != Plugin.Permissions.Abstractions.PermissionStatus.Unknown)
									{
										await DisplayAlert(TallaRia.Extension.t("Camera"), TallaRia.Extension.t("Access to camera denial"), TallaRia.Extension.t("OK"));
									}


									if (IsCameraGranted)
									{
										var scanner = new MobileBarcodeScanner();
										var options = new MobileBarcodeScanningOptions();
										options.PossibleFormats = new List<BarcodeFormat> { BarcodeFormat.QR_CODE };
										options.TryHarder = true;

										scanner.AutoFocus();

										//Start scanning
										var result = await scanner.Scan(options);

										// A null scan result ends the case without any action.
										if (result != null)
										{
											string strScannedCode = result.Text;
											// For a multi-line code only the last line is sent:
											// "Shop\nABC123" sends "ABC123".
											if (strScannedCode.IndexOf("\n") >= 0)
											{
												string[] barcodeToke = strScannedCode.Split('\n');
												strScannedCode = barcodeToke[barcodeToke.Length - 1];
											}
											// The scanned text and the menu's module id go to the
											// server through GlobalJSon.getData. Status 0 means
											// failure and shows errMessage only when
											// showErr2MobileUser is set.
											DataStruc_Scanner_Resp resp = GlobalJSon.getData(new DataStruc_Scanner_Req { BarcodeData = strScannedCode, ModuleId = tempMenuData.moduleId });
											if (resp.status == 0)
											{
												if (resp.showErr2MobileUser)
													GlobalFunc.DisplayMessage(tempMenuData.name, resp.errMessage);
											}
											else
											{
												if (!string.IsNullOrEmpty(resp.alertMsg))
												{
													GlobalFunc.DisplayMessage(resp.alertTitle, resp.alertMsg);
												}

												// A nonzero status may carry an alert and a
												// follow-up URL. The URL is fed back into
												// linkClicked with a null sender, so it is handled
												// like a clicked link, mbzmod commands included.
												if (!string.IsNullOrEmpty(resp.urlComm))
													linkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, resp.urlComm));
											}
										}
									}

									break;
								case "13": //GlobalVar.FuncType.SMS:
									if (await DisplayAlert(tempMenuData.name, tempMenuData.number, TallaRia.Extension.t("Send SMS"), TallaRia.Extension.t("Cancel")))
									{
										Device.OpenUri(new Uri("sms:" + tempMenuData.number));
									}
									break;
								case "14": //GlobalVar.FuncType.Email:
									// Email menu items carry their own address, subject, body and
									// HTML flag, and are sent the same way as the emailto command.
									var emlintent = new Android.Content.Intent(Android.Content.Intent.ActionSend);
									emlintent.SetType("message/rfc822");
									emlintent.PutExtra(Android.Content.Intent.ExtraEmail, new[] { tempMenuData.email });
									emlintent.PutExtra(Android.Content.Intent.ExtraSubject, tempMenuData.emailSubject);
									if (tempMenuData.emailIsHTML)
										emlintent.PutExtra(Android.Content.Intent.ExtraHtmlText, tempMenuData.emailBody);
									else
										emlintent.PutExtra(Android.Content.Intent.ExtraText, tempMenuData.emailBody);
									Forms.Context.StartActivity(Android.Content.Intent.CreateChooser(emlintent, TallaRia.Extension.t("Send email")));

									break;
								case "801": //WebView
									page_ExWebView pgExWebView = new page_ExWebView(tempMenuData, renewApp);
									IsPresented = false;
									await this.Navigation.PushAsync(pgExWebView);
									break;
								case "802": //logout

									// Logout with no session just reports success. Otherwise the
									// session GUID is cleared, and the next step depends on the
									// login type. Web login shows the login page again only when
									// login is both needed and required at startup. SMS activation
									// deletes the stored appOneTimeGUID.txt, ignoring errors, and
									// always shows the login page again.
									if (string.IsNullOrEmpty(GlobalVar.GUIDMMSS))
									{
										GlobalFunc.DisplayMessage("Logout", "Logout successful");
									}
									else
									{
										GlobalVar.GUIDMMSS = "";

										if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.WebLogin)
										{
											if (GlobalVar.StartUp.LoginNeeded && GlobalVar.StartUp.LoginOnStartUp)
											{
												page_Login pgLogin = new page_Login();
												pgLogin.ExitMode = myLoginWebView.enum_ExitMode.PopModal;
												await this.Navigation.PushModalAsync(pgLogin);
											}
											else
											{
												GlobalFunc.DisplayMessage("Logout", "Logout successful");
											}
										}
										else if (GlobalVar.StartUp.LoginType == GlobalVar.enum_LoginType.OneTimeSMSActivation)
										{
											string appOneTimeGUIDLocation = Path.Combine(GlobalVar.documentsPath, "appOneTimeGUID.txt");
											try
											{
												if (System.IO.File.Exists(appOneTimeGUIDLocation))
													System.IO.File.Delete(appOneTimeGUIDLocation);
											}
											catch
											{
											}
											page_Login pgLogin = new page_Login();
											pgLogin.ExitMode = myLoginWebView.enum_ExitMode.PopModal;
											await this.Navigation.PushModalAsync(pgLogin);
										}
										else
										{
											GlobalFunc.DisplayMessage("Logout", "Logout successful");
										}
									}

									break;
								case "15": //GlobalVar.FuncType.ContactUs:
									page_ContactUs pgContactUs = new page_ContactUs(tempMenuData, renewApp);
									IsPresented = false;
									await this.Navigation.PushAsync(pgContactUs);
									break;
								case "20":
									var objAlbum = new page_PhotoGallery(tempMenuData, renewApp);
									await this.Navigation.PushAsync(objAlbum);
									break;
								case "998": //SystemInfo
									page_SystemInfo pgSystemInfo = new page_SystemInfo(tempMenuData, renewApp);
									this.IsPresented = false;
									await this.Navigation.PushAsync(pgSystemInfo);
									break;
								case "995": //LayoutForDemo
									page_LayoutConfig4Demo pgLayoutConfig4Demo = new page_LayoutConfig4Demo(tempMenuData, renewApp);
									this.IsPresented = false;
									await this.Navigation.PushAsync(pgLayoutConfig4Demo);
									break;
								case "1001": //Function: Calculator
									page_TileCalculator pgTileCalculator = new page_TileCalculator(tempMenuData, renewApp);
									GlobalVar.masterPage.IsPresented = false;
									await this.Navigation.PushAsync(pgTileCalculator);
									break;
								default:
									GlobalFunc.DisplayMessage("System", "Sorry, please find an update in the AppStore");
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Guards the one-time loading in OnAppearing, which runs each time this page comes back
		/// into view.
		/// </summary>
		bool IsFirstTime = true;

		/// <summary>
		/// Every appearance hides the Android title bar and records that in GlobalVar. The first
		/// appearance also starts GPS reporting and loads both panes, each in one of three ways.
		/// With caching off, the pane loads its remote URL directly. With a cached file present and
		/// no renew flag, it renders the file and mirrors assets if the ".full" marker is absent.
		/// Otherwise it downloads, saves, reports, mirrors and renders. The renew flag is renewMDA
		/// for the drawer and renewMDB for the detail.
		/// </summary>
		protected override async void OnAppearing()
		{
			Forms.SetTitleBarVisibility(AndroidTitleBarVisibility.Never);
			GlobalVar.IsCurrentTitleBarExisting = false;

			base.OnAppearing();


			if (IsFirstTime)
			{
				IsFirstTime = false;

				foreach (MenuDataItem currentMenuData in GlobalVar.mnuItemData)
				{
					if (currentMenuData.func == "11")
					{
						// Awaited in turn, so loading the panes waits until each GPS helper call
						// has completed.
						await gpsHelper.Run(currentMenuData.url); //Specify for which WebService (gpsurl) to send reports 
					}
				}

				string masterHtmlFolder = Path.Combine(GlobalVar.documentsPath, "master");
				if (!System.IO.Directory.Exists(masterHtmlFolder))
				{
					System.IO.Directory.CreateDirectory(masterHtmlFolder);
				}
				// Path of the cached drawer HTML. A sibling file named with ".full" appended marks
				// that all its assets were mirrored.
				GlobalVar.masterPagePath = Path.Combine(GlobalVar.documentsPath, "master/masterPage.html");

				if (!GlobalVar.StartUp.masterPageCache)
				{
					masterWV.Source = GlobalVar.StartUp.masterPageUrl;
				}
				else if ((System.IO.File.Exists(GlobalVar.masterPagePath)) & (!GlobalVar.StartUp.renewMDA))
				{
					var readHTML = System.IO.File.ReadAllText(GlobalVar.masterPagePath);
					// BaseUrl is the local folder, so relative src and href values in the HTML
					// resolve to the files grabWebsite saved there.
					masterWV.Source = new HtmlWebViewSource() { BaseUrl = "file:/" + masterHtmlFolder + "/", Html = insertMbzVar(readHTML) };

					// The marker is written only when grabWebsite reports full success, so failed
					// assets are retried from the cached copy on a later launch.
					if (!System.IO.File.Exists(GlobalVar.masterPagePath + ".full"))
					{
						if (grabWebsite(GlobalVar.StartUp.masterPageUrl, readHTML, masterHtmlFolder, GlobalVar.StartUp.renewMDA))
						{
							System.IO.File.WriteAllText(GlobalVar.masterPagePath + ".full", "Done");
						}

					}
				}
				else
				{
					using var client = new WebClient();
					string data;
					try
					{
						// The HTML is saved before the status call. The status call with renewMDA
						// = 0 runs only if both the download and the save succeeded.
						data = client.DownloadString(GlobalVar.StartUp.masterPageUrl);
						System.IO.File.WriteAllText(GlobalVar.masterPagePath, data);

						GlobalJSon.getData(new DataStruc_StatusDownload()
						{
							renewMDA = 0
						});
					}
					catch
					{
						// On failure data becomes the translated apology text, which is not saved.
						// grabWebsite finds no references in it and returns true, so the marker is
						// still written, and the text is rendered in the drawer.
						data = TallaRia.Extension.t("Please restart the app and try again. Sorry for any inconvenience caused.");
					}
					client.Dispose();

					if (grabWebsite(GlobalVar.StartUp.masterPageUrl, data, masterHtmlFolder, GlobalVar.StartUp.renewMDA))
					{
						System.IO.File.WriteAllText(GlobalVar.masterPagePath + ".full", "Done");
					}

					masterWV.Source = new HtmlWebViewSource() { BaseUrl = "file:/" + masterHtmlFolder + "/", Html = insertMbzVar(data) };
				}


				string detailHtmlFolder = Path.Combine(GlobalVar.documentsPath, "detail");
				if (!System.IO.Directory.Exists(detailHtmlFolder))
				{
					System.IO.Directory.CreateDirectory(detailHtmlFolder);
				}
				GlobalVar.detailPagePath = Path.Combine(GlobalVar.documentsPath, "detail/detailPage.html");

				// The detail pane is also governed by masterPageCache; this code has no separate
				// cache setting for it.
				if (!GlobalVar.StartUp.masterPageCache)
				{
					detailWV.Source = GlobalVar.StartUp.detailPageUrl;
				}
				else if ((System.IO.File.Exists(GlobalVar.detailPagePath)) & (!GlobalVar.StartUp.renewMDB))
				{
					var readHTML = System.IO.File.ReadAllText(GlobalVar.detailPagePath);
					detailWV.Source = new HtmlWebViewSource() { BaseUrl = "file:/" + detailHtmlFolder + "/", Html = insertMbzVar(readHTML) };

					if (!System.IO.File.Exists(GlobalVar.detailPagePath + ".full"))
					{
						if (grabWebsite(GlobalVar.StartUp.detailPageUrl, readHTML, detailHtmlFolder, GlobalVar.StartUp.renewMDB))
						{
							System.IO.File.WriteAllText(GlobalVar.detailPagePath + ".full", "Done");
						}

					}
				}
				else
				{
					using var client = new WebClient();
					string data;
					try
					{
						data = client.DownloadString(GlobalVar.StartUp.detailPageUrl);
						System.IO.File.WriteAllText(GlobalVar.detailPagePath, data);

						GlobalJSon.getData(new DataStruc_StatusDownload()
						{
							renewMDB = 0
						});
					}
					catch
					{
						data = TallaRia.Extension.t("Please restart the app and try again. Sorry for any inconvenience caused.");
					}
					client.Dispose();

					// Unlike the drawer, a fresh detail download always mirrors with renew set to
					// true, so every asset is fetched again even if present.
					if (grabWebsite(GlobalVar.StartUp.detailPageUrl, data, detailHtmlFolder, true))
					{
						System.IO.File.WriteAllText(GlobalVar.detailPagePath + ".full", "Done");
					}

					detailWV.Source = new HtmlWebViewSource() { BaseUrl = "file:/" + detailHtmlFolder + "/", Html = insertMbzVar(data) };
				}

				// After loading, the drawer is left open unless hideMaster is set.
				if (GlobalVar.StartUp.hideMaster)
					this.IsPresented = false;
				else
					this.IsPresented = true;
			}
		}

		/// <summary>
		/// InitMenu must run first, because it creates masterWV and detailWV, which OnAppearing
		/// later fills. The worker thread only posts a call back to the UI thread.
		/// </summary>
		public Layout_MasterDetail2()
		{
			

			InitMenu(GlobalVar.mnuItemData, GlobalVar.StartUp.renewApp);

			System.Threading.Thread workerThread = new System.Threading.Thread(new System.Threading.ThreadStart(
				            udpGlobalVar
				            ));
			workerThread.Start();
		}

		/// <summary>
		/// Runs on the worker thread but does its work on the main thread through
		/// BeginInvokeOnMainThread. It reloads global settings with Forms.Context unless
		/// refreshAppConfigDone is already set.
		/// </summary>
		void udpGlobalVar()
		{
			// Refresh Agent list, and setting
			Device.BeginInvokeOnMainThread(() =>
			 {
				 if (!GlobalVar.refreshAppConfigDone)
				 {
					 GlobalFunc.ReloadPublicStaticVar(Forms.Context, true);
				 }
			 });
		}
	}
}
