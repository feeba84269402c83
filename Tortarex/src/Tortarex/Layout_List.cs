/*
 * Builds a full-screen menu page from the global menu item array and turns the user's choice into
 * an action. The constructor passes GlobalVar.mnuItemData to InitMenu, which turns each item into
 * a MenuRow through MenuRows.GetData and shows the rows in a ListView. The list's cells are
 * MenuCell instances bound to MenuRow properties by name. A tapped row goes to menuItemTapped,
 * which switches on the item's func code to push a page, dial, text, email, scan a QR code or log
 * out. linkClicked resolves "mbzmod:" links the same way, and a QR reply's urlComm is fed back
 * into it. Login state is read from, and cleared in, GlobalVar.GUIDMMSS.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using System.Collections.Generic;
using ZXing.Mobile;
using System.Collections;
using ZXing;
using System.Net;
using System.Net.Http;

namespace Tortarex
{
	/// <summary>
	/// A menu page that lists items as rows; it shares its tap and link routing with the other
	/// layouts through menuItemTapped.
	/// </summary>
	public class Layout_List : Layout_Master
	{
		public Layout_List ()
		{
			// The global menu array and the renewApp start-up flag are read once, at construction;
			// later changes to them do not rebuild the list.
			InitMenu (GlobalVar.mnuItemData, GlobalVar.StartUp.renewApp);
		}
			
		/// <summary>
		/// Stacks three children in one AbsoluteLayout: background image, tinted overlay, then the
		/// list. Later children are drawn over earlier ones, so changing the add order hides the
		/// list or the tint.
		/// </summary>
		protected virtual void InitMenu(MenuDataItem[] mnuItems, bool renewApp)
		{            
			AbsoluteLayout ParentLayout = new AbsoluteLayout () {
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			Image bgimg = new Image () {
				Source =ImageSource.FromFile (GlobalVar.bgImgFile),
				WidthRequest = GlobalVar.screenWidth,
				HeightRequest = GlobalVar.screenHeight,
				Aspect = Aspect.Fill
			};
			// AutoSize bounds at the origin let the Width/HeightRequest of screenWidth by
			// screenHeight decide the size, so the image covers the whole screen.
			AbsoluteLayout.SetLayoutBounds (bgimg, new Rectangle (0f, 0f, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			ParentLayout.Children.Add (bgimg);

			// The overlay takes the start-up alpha colour and sits between the image and the list
			// to tint the background.
			StackLayout bgalpha = new StackLayout(){
				BackgroundColor = GlobalFunc.HexColorCode2Color(GlobalVar.StartUp.alphaBgColor),
				WidthRequest = GlobalVar.screenWidth,
				HeightRequest = GlobalVar.screenHeight
			};
			AbsoluteLayout.SetLayoutBounds (bgalpha, new Rectangle (0f, 0f, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			ParentLayout.Children.Add (bgalpha);

			// Uneven rows let each cell take its own height, so a row whose description label is
			// hidden comes out shorter than one that shows it.
			ListView lstView = new ListView {
				HasUnevenRows = true,
			};
			lstView.ItemTemplate= new DataTemplate(typeof(MenuCell));
			// Each MenuRow keeps its source MenuDataItem in mItem, which the tap handler below
			// reads back.
			lstView.ItemsSource = MenuRows.GetData (mnuItems);
			lstView.SeparatorColor = GlobalFunc.HexColorCode2Color (GlobalVar.StartUp.lstViewSepColor);
			// The list is kept 100 units shorter than the screen height.
			lstView.HeightRequest = GlobalVar.screenHeight - 100;

			// renewApp is captured here, so every tap reuses the value given to InitMenu.
			lstView.ItemTapped += (sender, e) => menuItemTapped ((MenuRow)e.Item, renewApp);

			AbsoluteLayout.SetLayoutBounds (lstView, new Rectangle (0f, 0f, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			ParentLayout.Children.Add (lstView);

			this.Content = ParentLayout;
		}

		// A tap on a menu item: on its row here, or on its icon in Layout_Icon.
		protected async void menuItemTapped (MenuRow item, bool renewApp)
		{
				// populate bounds
				item.mItem.Bounds = this.Bounds;

				// login required systems
				if (item.mItem.loginRequired == true && GlobalVar.StartUp.LoginNeeded == true && string.IsNullOrEmpty (GlobalVar.GUIDMMSS)) {
					// The gate applies only when the item needs login, the app uses login, and no
					// session id is held. The item is not opened afterwards, so the user has to
					// tap it again once logged in.
					page_Login login_page = new page_Login ();
					// PopModal matches the modal push below.
					login_page.ExitMode = Tortarex.myLoginWebView.enum_ExitMode.PopModal;
					await this.Navigation.PushModalAsync (login_page);

					// bypass
					return;
				}

				// func is compared as an exact string, so a code such as "08" does not match "8"
				// and ends in the default message.
				switch (item.mItem.func) {
				// normalWeb
				case "0":                    
					page_WebView normalWeb_page = new page_WebView (item.mItem, renewApp);					
					await this.Navigation.PushAsync(normalWeb_page);
					break;
				// maps
				case "1":
					page_maps maps_page = new page_maps (item.mItem, renewApp);
					await this.Navigation.PushAsync (maps_page);
					break;
				// extended web access
				case "801":
					page_ExWebView exWeb_page = new page_ExWebView (item.mItem, renewApp);
					await this.Navigation.PushAsync (exWeb_page);
					break;
				// logout
				case "802":
					// With no session held, logout only shows the success message.
					if (string.IsNullOrEmpty (GlobalVar.GUIDMMSS) == true) {
						GlobalFunc.DisplayMessage ("Logout", "Logout successful");
					} else {						
						// Clearing the session id makes the login gate above fire again for every
						// loginRequired item.
						GlobalVar.GUIDMMSS = "";

						// When login is also required at start-up, the login page is shown at once
						// in place of the message.
						if (GlobalVar.StartUp.LoginNeeded == true && GlobalVar.StartUp.LoginOnStartUp == true) {								
							page_Login login_page = new page_Login ();
							login_page.ExitMode = Tortarex.myLoginWebView.enum_ExitMode.PopModal;
							await this.Navigation.PushModalAsync (login_page);
							return;
						} else {
							GlobalFunc.DisplayMessage ("Logout", "Logout successful");
						}						
					}
					break;
				// DialPhone
				case "2":								
					// DisplayAlert returns true only for the "Call Now" button; the number is
					// shown as the message and appended to the tel: URI as it is.
					if(await this.DisplayAlert (item.mItem.name, item.mItem.number, "Call Now","Cancel")){		
						Device.OpenUri (new Uri ("tel:" + item.mItem.number));
					}						
					break;										
				// QRCodeReader
				case "8":						
					// Only QR codes are searched for, and TryHarder trades scan speed for
					// accuracy.
					var scanner_8 = new MobileBarcodeScanner ();	                    
					var options_8 = new MobileBarcodeScanningOptions ();
					options_8.PossibleFormats = new List<ZXing.BarcodeFormat> () {
						ZXing.BarcodeFormat.QR_CODE                        
					};
					options_8.TryHarder = true;
					scanner_8.AutoFocus ();
					var result_8 = await scanner_8.Scan (options_8);
					// A null result skips the lookup entirely.
					if (result_8 != null) {
						string strBarcodeData_8 = result_8.Text;

						// Keeps only the last line of a multi-line code: "abc\nxyz" becomes "xyz",
						// and "abc\n" becomes the empty string.
						if (strBarcodeData_8.IndexOf ("\n") >= 0) {
							string[] arrTokens = strBarcodeData_8.Split ('\n');
							strBarcodeData_8 = arrTokens [arrTokens.Length - 1];
						}

						// The scanned text and the item's moduleId form the request; the reply
						// decides what happens next.
						DataStruc_Scanner_Resp dataResp = GlobalJSon.getData (new DataStruc_Scanner_Req {
							BarcodeData = strBarcodeData_8,
							ModuleId = item.mItem.moduleId
						});

						// update data
						if(dataResp.status == 0){
							if (dataResp.showErr2MobileUser == true) {
								GlobalFunc.DisplayMessage (item.mItem.name, dataResp.errMessage);
							}
						} else {
							// alert message
							if (!string.IsNullOrEmpty (dataResp.alertMsg)) {
								GlobalFunc.DisplayMessage (dataResp.alertTitle, dataResp.alertMsg);
							}

							// go to another menu f
							if (!string.IsNullOrEmpty (dataResp.urlComm)) {
								// The reply's urlComm goes through the same link routing as a
								// tapped web link. The args are new, so the Cancel flag set there
								// affects no web view.
								linkClicked (null, new WebNavigatingEventArgs (WebNavigationEvent.NewPage, null, dataResp.urlComm));
							}
						}                        
					}

					break;
				
				case "13":
					if(await this.DisplayAlert (item.mItem.name, item.mItem.number, "Send SMS","Cancel")){									
						Device.OpenUri (new Uri ("sms:" + item.mItem.number));								
					}										
					break;
				
				case "14":
					
					// Builds an Android send intent with the rfc822 type, which keeps the chooser
					// to mail-capable apps.
					var email_14 = new Android.Content.Intent (Android.Content.Intent.ActionSend);
					email_14.SetType ("message/rfc822");
					email_14.PutExtra (Android.Content.Intent.ExtraEmail, new string[]{item.mItem.email});
					email_14.PutExtra (Android.Content.Intent.ExtraSubject, item.mItem.emailSubject);
					// For HTML bodies the same text is put in both the HTML extra and the
					// plain-text extra.
					if (item.mItem.emailIsHTML == true) {
						email_14.PutExtra (Android.Content.Intent.ExtraHtmlText, item.mItem.emailBody);
						email_14.PutExtra (Android.Content.Intent.ExtraText, item.mItem.emailBody);
					} else {
						email_14.PutExtra (Android.Content.Intent.ExtraText, item.mItem.emailBody);
					}

					// The chooser lets the user pick the mail app.
					Forms.Context.StartActivity (Android.Content.Intent.CreateChooser (email_14, "Send email"));

					break;
				// contactus
				case "15":
					page_ContactUs contactus_page = new page_ContactUs (item.mItem, renewApp);
					await this.Navigation.PushAsync (contactus_page);
					break;
				// Gallery
				case "20":						
					page_PhotoGallery photoGallery_page = new page_PhotoGallery (item.mItem, renewApp);
					await this.Navigation.PushAsync (photoGallery_page);
					break;
				// System Info
				case "998":
					page_SystemInfo system_page = new page_SystemInfo (item.mItem, renewApp);
					await this.Navigation.PushAsync (system_page);
					break;
				// Testing sample code
				case "996":
					page_Testing2 testing_page = new page_Testing2 ();
					await this.Navigation.PushAsync(testing_page);
					break;
				// Layout Config for demo
				case "995":
					page_LayoutConfig4Demo layoutConfig_page = new page_LayoutConfig4Demo (item.mItem, renewApp);
					await this.Navigation.PushAsync(layoutConfig_page);
					break;                
				// Any func code with no case here ends up at this message.
				default:
					GlobalFunc.DisplayMessage ("System", "Sorry, please find an update in the AppStore");
					break;
				} 
		}			

		/// <summary>
		/// Splits "a=1&amp;b=2" on '&amp;' and then '=' into a table of {a:"1", b:"2"}. Values stay
		/// URL-encoded, so callers decode them. "k=v=w" stores k as "v", and a pair without '=' is
		/// skipped. A repeated key makes Hashtable.Add throw an ArgumentException.
		/// </summary>
		Hashtable HashQueryString(string inputString)
		{
			Hashtable returnValue = new Hashtable();
			string[] nameValuePairs = inputString.Split('&');
			foreach(string nameValuePair in nameValuePairs)
			{
				string[] nameValueSplit = nameValuePair.Split('=');
				if(nameValueSplit.Length >= 2)
					returnValue.Add(nameValueSplit[0], nameValueSplit[1]);
			}
			return returnValue;
		}

		async void showShareMenu(string strUrl, string strText){
			// The returned string is compared with the button labels below. Cancel or dismissal
			// matches none of them, so nothing happens.
			var action = await DisplayActionSheet("Share via:", "Cancel", null, "Facebook", "Twitter", "Google+", "LinkedIn", "SMS", "Email");
			if (action == "Facebook") {
				// The four network choices differ only in the SocialType they pass; the shared
				// page is pushed modally.
				page_ShareSocialNetwork share = new page_ShareSocialNetwork (SocialType.Facebook, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync (share);
			} else if (action == "Twitter") {
				page_ShareSocialNetwork share = new page_ShareSocialNetwork (SocialType.Twitter, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync (share);
			} else if (action == "Google+") {
				page_ShareSocialNetwork share = new page_ShareSocialNetwork (SocialType.GooglePlus, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync (share);
			} else if (action == "LinkedIn") {
				page_ShareSocialNetwork share = new page_ShareSocialNetwork (SocialType.LinkedIn, strUrl, strText, "", "", "");
				await this.Navigation.PushModalAsync (share);
			} else if (action == "SMS") {
				// smsto: with no number opens the SMS app with the body filled in as the text, a
				// newline, then the URL.
				var smsIntent = new Android.Content.Intent (Android.Content.Intent.ActionSendto, Android.Net.Uri.Parse ("smsto:"));
				smsIntent.PutExtra ("sms_body", strText + "\n" + strUrl);
				Forms.Context.StartActivity (smsIntent);
			} else if (action == "Email") {
				var emailIntent = new Android.Content.Intent (Android.Content.Intent.ActionSend);
				emailIntent.SetType ("message/rfc822");
				emailIntent.PutExtra (Android.Content.Intent.ExtraSubject, strText);
				// The HTML body puts strUrl into both the href and the link text as it is; the
				// plain-text extra carries the same content for clients that ignore HTML.
				emailIntent.PutExtra (Android.Content.Intent.ExtraHtmlText, strText + "<br><a href=\"" + strUrl + "\">" + strUrl + "</a>");
				emailIntent.PutExtra (Android.Content.Intent.ExtraText, strText + "\n" + strUrl);

				Forms.Context.StartActivity (Android.Content.Intent.CreateChooser (emailIntent, "Send email"));
			}
		}

		/// <summary>
		/// Works in two stages. The try block handles "mbzmod:" links that carry query parameters
		/// (mmshare?, map?, winopen?, popup?) and returns. Any other URL falls through to the
		/// colon-split stage below.
		/// </summary>
		async void linkClicked(object sender, WebNavigatingEventArgs e)
		{
			string strUrl = e.Url;
			try{				
				string strBuffer=strUrl;
				// This prefix test is case-sensitive, so "MBZMOD:..." skips stage one and reaches
				// only the lower-cased checks of stage two.
				if (strBuffer.StartsWith ("mbzmod:") == true) {
					// Cancelling stops the sending web view from trying to load the custom scheme.
					e.Cancel = true;
					// 7 is the length of "mbzmod:", and 8 below is the length of "mmshare?", so
					// strBuffer keeps only the query part.
					strBuffer=strBuffer.Substring (7);

					if (strBuffer.StartsWith ("mmshare?") == true) {
						strBuffer = strBuffer.Substring (8);


						Hashtable HT = HashQueryString (strBuffer);

						// The Hashtable indexer gives null for a missing key, which becomes the
						// empty string here.
						string strUrl2 = (HT ["url"] == null) ? "" : WebUtility.UrlDecode(HT ["url"].ToString ());
						string strText = (HT ["txt"] == null) ? "" : WebUtility.UrlDecode(HT ["txt"].ToString ());

						showShareMenu (strUrl2, strText);
						return;
					}

					if (strBuffer.StartsWith ("map?") == true) {
						strBuffer = strBuffer.Substring (4);

						Hashtable HT = HashQueryString(strBuffer);

						string stLon = (HT["lon"] == null)?"":WebUtility.UrlDecode (HT ["lon"].ToString ());
						string stLat = (HT["lat"] == null)?"":WebUtility.UrlDecode (HT ["lat"].ToString ());
						string stTitle = (HT["title"] == null)?"":WebUtility.UrlDecode (HT ["title"].ToString ());
						string stDetail = (HT["detail"] == null)?"":WebUtility.UrlDecode (HT ["detail"].ToString ());

						// For example "mbzmod:map?lat=1.5&lon=103.8&title=Shop" opens the map at
						// 1.5, 103.8. A missing or non-numeric lat or lon makes double.Parse
						// throw, and the catch below shows the message.
						page_mapsEx newPage = new page_mapsEx (double.Parse(stLat, CultureInfo.InvariantCulture), double.Parse(stLon, CultureInfo.InvariantCulture), stTitle, stDetail);
						await this.Navigation.PushAsync (newPage);
						return;
					}

					// winopen pushes the browser page onto the stack, and popup shows it modally;
					// both read only the url parameter.
					if (strBuffer.StartsWith ("winopen?") == true || strBuffer.StartsWith("popup?") == true) {
						bool bPopup = false;
						if (strBuffer.StartsWith ("winopen?") == true) {
							strBuffer = strBuffer.Substring (8);
						} else if (strBuffer.StartsWith ("popup?") == true) {
							strBuffer = strBuffer.Substring (6);
							bPopup = true;
						}

						Hashtable HT = HashQueryString(strBuffer);
						string stURL = (HT["url"] == null)?"":WebUtility.UrlDecode (HT ["url"].ToString());

						page_WebBrowser pgBrowser = new page_WebBrowser(stURL, page_WebBrowser.sourceType.URL, true);

						if (bPopup == false) {
							await this.Navigation.PushAsync (pgBrowser);
						} else {
							await this.Navigation.PushModalAsync (pgBrowser);
						}
						return;
					}
				}
			} catch (Exception ex) {
				// Only stage one is covered by this catch. Errors in the colon-split stage are not
				// caught here.
				GlobalFunc.DisplayMessage ("Sorry!!!", ex.Message);
				return;
			}		

			// Stage two requires exactly one colon: "mbzmod:back" splits into ["mbzmod","back"].
			// "mbzmod:a:b" gives three tokens and does nothing in this stage.
			string[] sToken=strUrl.Split(':');
			if (sToken.Length == 2 && sToken [0].ToLower () == "mbzmod") {
				e.Cancel = true;

				if (sToken [1].ToLower () == "mmauto") {
					// mmauto toggles the master page's side menu, while mmopen and mmclose set it.
					GlobalVar.masterPage.IsPresented = !GlobalVar.masterPage.IsPresented;
				} else if (sToken [1].ToLower () == "mmopen") {
					GlobalVar.masterPage.IsPresented = true;
				} else if (sToken [1].ToLower () == "mmclose") {
					GlobalVar.masterPage.IsPresented = false;
				} else if (sToken [1].ToLower () == "mmshare") {
				} else if (sToken [1].ToLower () == "aglogin") {
					await this.Navigation.PushAsync (new page_AgentLogin ());
				} else if (sToken [1].ToLower () == "clist") {
					// With no agent settings loaded, "clist" does nothing.
					if (GlobalVar.agentSettings != null)
						await this.Navigation.PushAsync (new page_AgentClientList (GlobalVar.agentSettings.AppInfo));
				}
				else if (sToken [1].ToLower () == "back") {					
					await this.Navigation.PopAsync ();
				}
				else if (sToken [1].ToLower () == "backauto") {
					// At the root of the stack there is nothing to pop, so the side menu is
					// toggled instead.
					if (this.Navigation.NavigationStack.Count <= 1) {
						GlobalVar.masterPage.IsPresented = !GlobalVar.masterPage.IsPresented;
					} else {
						await this.Navigation.PopAsync();
					}
				} 
				else if(sToken [1].ToLower()=="home"){
					await this.Navigation.PopToRootAsync();
				}
				else {					
					// Any other token is looked up as a menu item id; the lookup compares the
					// token as it was written, not lower-cased.
					MenuDataItem hitMenuItem = GlobalFunc.getMenuDataItem (sToken [1]);
					if (hitMenuItem == null) {
						GlobalFunc.DisplayMessage ("System", "In-correct link " + sToken[1]);
					} else {				
						// apply vibration
						if (GlobalVar.StartUp.VibrateOnClick) {
							// Vibrates for 100 ms, and only when the device reports that it has a
							// vibrator.
							Android.OS.Vibrator x = (Android.OS.Vibrator)Forms.Context.GetSystemService ("vibrator");
							if (x.HasVibrator) {						
								x.Vibrate (100);
							}
						}

						// populate bounds
						hitMenuItem.Bounds = this.Bounds;

						// login required systems
						if (hitMenuItem.loginRequired == true && GlobalVar.StartUp.LoginNeeded == true && string.IsNullOrEmpty (GlobalVar.GUIDMMSS)) {
							// The same login gate as menuItemTapped. Here the else branch, rather
							// than a return, keeps the item from opening.
							page_Login login_page = new page_Login ();
							login_page.ExitMode = Tortarex.myLoginWebView.enum_ExitMode.PopModal;
							await this.Navigation.PushModalAsync (login_page);
						} else {
							// navigate to page
							bool renewApp = GlobalVar.StartUp.renewApp;
							// Uses the same func codes as menuItemTapped, with renewApp read from
							// the start-up settings; "996" has no case here and reaches the
							// default message.
							switch (hitMenuItem.func) {
							// normalWeb
							case "0":                    
								page_WebView normalWeb_page = new page_WebView (hitMenuItem, renewApp);					
								await this.Navigation.PushAsync(normalWeb_page);
								break;
							// maps
							case "1":						
								page_maps maps_page = new page_maps (hitMenuItem, renewApp);
								await this.Navigation.PushAsync (maps_page);
								break;
							// DialPhone
							case "2":
								if(await this.DisplayAlert (hitMenuItem.name, hitMenuItem.number, "Call Now","Cancel")){
									Device.OpenUri (new Uri ("tel:" + hitMenuItem.number));
								}					
								break;                                                						
							// QRCodeReader
							case "8":						
								var scanner_8 = new MobileBarcodeScanner ();	                    
								var options_8 = new MobileBarcodeScanningOptions ();
								options_8.PossibleFormats = new List<ZXing.BarcodeFormat> () {
									ZXing.BarcodeFormat.QR_CODE                        
								};
								options_8.TryHarder = true;
								scanner_8.AutoFocus ();
								// A null scan result skips the lookup.
								var result_8 = await scanner_8.Scan (options_8);
								if (result_8 != null) {
									string strBarcodeData_8 = result_8.Text;

									// Keeps the last line of a multi-line code, as in the tap
									// handler.
									if (strBarcodeData_8.IndexOf ("\n") >= 0) {
										string[] arrTokens = strBarcodeData_8.Split ('\n');
										strBarcodeData_8 = arrTokens [arrTokens.Length - 1];
									}

									DataStruc_Scanner_Resp dataResp = GlobalJSon.getData (new DataStruc_Scanner_Req {
										BarcodeData = strBarcodeData_8,
										ModuleId = hitMenuItem.moduleId
									});

									// update data
									if(dataResp.status == 0){
										if (dataResp.showErr2MobileUser == true) {
											GlobalFunc.DisplayMessage (hitMenuItem.name, dataResp.errMessage);
										}
									} else {
										// alert message
										if (!string.IsNullOrEmpty (dataResp.alertMsg)) {
											GlobalFunc.DisplayMessage (dataResp.alertTitle, dataResp.alertMsg);
										}

										// go to another menu f
										if (!string.IsNullOrEmpty (dataResp.urlComm)) {
											// Calls this method recursively with the reply's URL,
											// so a reply can open another menu item or link.
											linkClicked (null, new WebNavigatingEventArgs (WebNavigationEvent.NewPage, null, dataResp.urlComm));
										}
									}                        
								}

								break;
							
							case "13":
								if(await this.DisplayAlert (hitMenuItem.name, hitMenuItem.number, "Send SMS","Cancel")){									
									Device.OpenUri (new Uri ("sms:" + hitMenuItem.number));								
								}										
								break;
							
							case "14":
								
								var email_14 = new Android.Content.Intent (Android.Content.Intent.ActionSend);
								email_14.SetType ("message/rfc822");
								email_14.PutExtra (Android.Content.Intent.ExtraEmail, new string[]{hitMenuItem.email});
								email_14.PutExtra (Android.Content.Intent.ExtraSubject, hitMenuItem.emailSubject);
								// In this path an HTML body goes only into the HTML extra, and a
								// plain body only into the text extra.
								if (hitMenuItem.emailIsHTML == true) {
									email_14.PutExtra (Android.Content.Intent.ExtraHtmlText, hitMenuItem.emailBody);
								} else {
									email_14.PutExtra (Android.Content.Intent.ExtraText, hitMenuItem.emailBody);
								}

								Forms.Context.StartActivity (Android.Content.Intent.CreateChooser (email_14, "Send email"));

								break;
							// extended web access
							case "801":
								page_ExWebView exWeb_page = new page_ExWebView (hitMenuItem, renewApp);
								await this.Navigation.PushAsync (exWeb_page);
								break;
							// logout
							case "802":
								if (string.IsNullOrEmpty (GlobalVar.GUIDMMSS) == true) {
									GlobalFunc.DisplayMessage ("Logout", "Logout successful");
								} else {						
									GlobalVar.GUIDMMSS = "";

									// Clearing the session and, when start-up login is on, showing
									// the login page works the same way as in the tap handler.
									if (GlobalVar.StartUp.LoginNeeded == true && GlobalVar.StartUp.LoginOnStartUp == true) {								
										page_Login login_page = new page_Login ();
										login_page.ExitMode = Tortarex.myLoginWebView.enum_ExitMode.PopModal;
										await this.Navigation.PushModalAsync (login_page);
										return;
									} else {
										GlobalFunc.DisplayMessage ("Logout", "Logout successful");
									}						
								}
								break;
							// contactus
							case "15":
								page_ContactUs contactus_page = new page_ContactUs (hitMenuItem, renewApp);
								await this.Navigation.PushAsync (contactus_page);
								break;
							// Gallery
							case "20":						
								page_PhotoGallery photoGallery_page = new page_PhotoGallery (hitMenuItem, renewApp);
								await this.Navigation.PushAsync (photoGallery_page);
								break;
							// System Info
							case "998":
								page_SystemInfo system_page = new page_SystemInfo (hitMenuItem, renewApp);
								await this.Navigation.PushAsync (system_page);
								break;
							// Layout Config for demo
							case "995":
								page_LayoutConfig4Demo layoutConfig_page = new page_LayoutConfig4Demo (hitMenuItem, renewApp);
								await this.Navigation.PushAsync (layoutConfig_page);
								break;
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

    /// <summary>
    /// Turns the raw menu items into bindable rows, in array order.
    /// </summary>
    public static class MenuRows
    {
        public static List<MenuRow> GetData(MenuDataItem[] mnuItems)
        {
            var Data = new List<MenuRow>();

            // A null array throws here, and an empty array gives an empty list.
            foreach (MenuDataItem item in mnuItems) {
                // Font sizes are parsed with the invariant culture, so "14.5" reads the same on
                // any device locale; an empty or non-numeric size throws FormatException.
                MenuRow row = new MenuRow {
                    mItem = item,
                    ImageSource = new FileImageSource { File = item.logo },
                    name = item.name,
                    namefont = item.namefont,
                    namefontsize = double.Parse(item.namefontsize, CultureInfo.InvariantCulture),
					namefontcolor = GlobalFunc.HexColorCode2Color(item.namefontcolor),
                    desc = item.desc,
					descfont = item.descfont,
					descfontsize = double.Parse(item.descfontsize, CultureInfo.InvariantCulture),
					descfontcolor = GlobalFunc.HexColorCode2Color(item.descfontcolor),
                    descVisible = true
                };

                // A null or empty description hides its label, so the row shrinks to the name
                // line.
                if (string.IsNullOrEmpty (item.desc)) {
                    row.descVisible = false;
                } else {
                    row.descVisible = true;
                }

				Data.Add(row);
			}

            return Data;
        }
    }

    /// <summary>
    /// The property names are the binding paths used by MenuCell. Renaming one breaks its binding
    /// without any error, and the label just shows nothing.
    /// </summary>
    public class MenuRow
    {
        /// <summary>
        /// A field, not a property, so it is not bound; the tap handler reads it to find the item
        /// that was tapped.
        /// </summary>
        public MenuDataItem mItem;

        public FileImageSource ImageSource { get; set; }

        public string Distance { get; set; }

        public string name { get; set; }
        public string namefont { get; set; }
        public double namefontsize { get; set; }
        public Color namefontcolor { get; set; }

        public string desc { get; set; }
		public string descfont { get; set; }
		public double descfontsize { get; set; }
		public Color descfontcolor { get; set; }
		public bool descVisible{get;set;}
	}

    /// <summary>
    /// One list row: a 33-by-33 icon on the left, with the name and an optional description stacked
    /// to its right. All content comes from bindings to MenuRow.
    /// </summary>
    public class MenuCell : ViewCell
    {
		public int cellId = 8;

        public MenuCell()
        {
			var shortNameImg = new Image {
				HeightRequest=33,
				WidthRequest=33,
				Aspect=Aspect.AspectFit,
			
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
            // The path must match MenuRow.ImageSource exactly.
            shortNameImg.SetBinding(Image.SourceProperty, "ImageSource");

            var nameLbl = new Label();
            nameLbl.SetBinding(Label.TextProperty, "name");
			nameLbl.SetBinding(Label.FontFamilyProperty, "namefont");
			nameLbl.SetBinding(Label.TextColorProperty, "namefontcolor");
			nameLbl.SetBinding(Label.FontSizeProperty, "namefontsize");
				
			var desclbl = new Label ();
			desclbl.SetBinding (Label.TextProperty, "desc");
			desclbl.SetBinding (Label.FontFamilyProperty, "descfont");
			desclbl.SetBinding (Label.TextColorProperty, "descfontcolor");
			desclbl.SetBinding (Label.FontSizeProperty, "descfontsize");
			// Binding IsVisible to descVisible lets a row without a description give up that
			// line's height.
			desclbl.SetBinding (Label.IsVisibleProperty, "descVisible");

			// Zero spacing keeps the name and description close together, and the 10-unit left
			// padding separates the text from the icon.
			var SLeft=new StackLayout{
				Padding=new Thickness(10,0,0,0),
				Spacing=0,
				HorizontalOptions=LayoutOptions.FillAndExpand,
				VerticalOptions=LayoutOptions.CenterAndExpand,

				Children={
					nameLbl,
					desclbl
				}
			};

			// The horizontal outer stack has 10/5 padding on each side and places the icon before
			// the text column.
			var SBase=new StackLayout{
				Spacing=0,
				Padding=new Thickness(10,5,10,5),
				Orientation=StackOrientation.Horizontal,
				HorizontalOptions=LayoutOptions.FillAndExpand,
				Children={
					shortNameImg,
					SLeft
				}
			};

			View=SBase;
        }
    }
}
