/*
 * Startup page that shows a flash image while global settings load, then moves to the start-up
 * content or a login path. The constructor starts Init, which downloads the image when needed and
 * lays out the image, a hidden Reload button and a spinner. On each appearance, trdMain waits for
 * Init and reloads the settings. It then shows a decrypted start-up page, or routes by login type
 * using a stored encrypted token. Failures reveal Reload, which runs trdMain again.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.Serialization.Json;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

using System.IO;


using ModernHttpClient;
using System.Net;
using System.Threading;


namespace Tortarex
{
	public class page_StartUp : ContentPage
	{
		AbsoluteLayout abLayout;
		Button btnReload;

		ActivityIndicator actInd;
		/// <summary>
		/// Set by the constructor; trdMain awaits it so btnReload and actInd are created and laid
		/// out before use.
		/// </summary>
		Task initDone;

		protected override void OnAppearing ()
		{
			base.OnAppearing ();
			trdMain ();
		}

		/// <summary>
		/// Reads the response in 256-byte chunks and decodes each as ASCII, so non-ASCII bytes
		/// become '?'. The text is concatenated and progress is reported when an indicator is
		/// given. Any exception, including cancellation, returns "".
		/// </summary>
		public async Task<string> GetBytes(string url, CancellationToken cancelToken, IProgress<DownloadBytesProgress> progressIndicator)
		{
			int receivedBytes = 0;
			int totalBytes = -1;
			using WebClient client = new WebClient();
			string strDataReceived = "";
			try {
				using (var stream = await client.OpenReadTaskAsync(url))
				{
					var buffer = new byte[256];

					// TryParse overwrites the -1, so a missing or unparsable Content-Length
					// reports a total of 0.
					Int32.TryParse(client.ResponseHeaders[HttpResponseHeader.ContentLength], out totalBytes);

					while (true) {
						var len = await stream.ReadAsync (buffer, 0, buffer.Length);

						if (len == 0) {
							await Task.Yield ();
							break;
						}
						strDataReceived += System.Text.Encoding.ASCII.GetString (buffer, 0, len);

						receivedBytes += len;

						// Cancellation is checked after a chunk is appended; the exception is
						// caught below and the method returns "".
						cancelToken.ThrowIfCancellationRequested();

						if(progressIndicator != null)
						{
							progressIndicator.Report(new DownloadBytesProgress(url, receivedBytes, totalBytes));
						}
					}

				}
				return strDataReceived;
			}
			catch
			{
				return "";
			}
		}

		private async void trdMain ()
		{
			// Ensures Init has created btnReload and actInd before they are touched.
			await initDone;
			if (await GlobalFunc.ReloadPublicStaticVar (Forms.Context, false)) {
				if(!string.IsNullOrWhiteSpace(GlobalVar.StartUp.startUpPageUrl))
				{
					actInd.IsVisible = true;
					actInd.IsRunning = true;

					// Only one task is added, so the loop runs once and task.Result is the
					// finished task's result.
					List<Task<string>> tasks = new List<Task<string>> ();
					Task<string> task = this.GetBytes(GlobalVar.StartUp.startUpPageUrl, CancellationToken.None, null);
					tasks.Add (task);
					while (tasks.Count > 0) 
					{
						Task<string> firstFinished = await Task.WhenAny(tasks);
						tasks.Remove (firstFinished);
						string strData = task.Result;
						try
						{
							// A decrypt or JSON failure reveals Reload instead of changing pages.
							strData = myEncryption.StringCipher.Decrypt (strData, "");
							GlobalFunc.setMainPage (new myNavigationPage(new page_eComm(Newtonsoft.Json.JsonConvert.DeserializeObject<eCommMainPage> (strData), 0)));
						}
						catch
						{
							Device.BeginInvokeOnMainThread (() => {
								btnReload.IsVisible = true;
							});
						}
					}
				}
				else
				{
					switch (GlobalVar.StartUp.LoginType) {
					// The token is the text before the first '|', which page_Login and the native
					// login both write as GUID + "|".
					case GlobalVar.enum_LoginType.OneTimeSMSActivation:
						string strGUIDFile1 = Path.Combine(GlobalVar.documentsPath, "appOneTimeGUID.txt");
						if (File.Exists (strGUIDFile1)) {
							try {
								GlobalVar.GUIDMMSS = myEncryption.StringCipher.Decrypt (File.ReadAllText(strGUIDFile1), GlobalVar.enc_Passw).Split ('|') [0];
								GlobalFunc.refreshLayout ();
							}
							catch {
								// a token that can't be read is dropped: the start goes on as without one
								File.Delete (strGUIDFile1);
								// The file is now gone, so this second run takes the no-token
								// branch and shows page_Login.
								trdMain ();
							}
						}
						else {
							page_Login page = new page_Login();
							page.ExitMode = myLoginWebView.enum_ExitMode.RefreshLayout;
							GlobalVar.mainApp.MainPage = page;
						}
						break;
					case GlobalVar.enum_LoginType.WebLogin:
						// The login page is shown only when both flags are set; otherwise the
						// layout is built directly.
						if (GlobalVar.StartUp.LoginNeeded && GlobalVar.StartUp.LoginOnStartUp) {
							page_Login page = new page_Login ();
							page.ExitMode = myLoginWebView.enum_ExitMode.RefreshLayout;
							GlobalVar.mainApp.MainPage = page;
						} else {
							GlobalFunc.refreshLayout ();
						}
						break;
					case GlobalVar.enum_LoginType.NativeLogin:
						string strGUIDFile2 = Path.Combine(GlobalVar.documentsPath, "appOneTimeGUID.txt");
						if (File.Exists (strGUIDFile2)) {
							try {
								GlobalVar.GUIDMMSS = myEncryption.StringCipher.Decrypt (File.ReadAllText(strGUIDFile2), GlobalVar.enc_Passw).Split ('|') [0];
								GlobalFunc.refreshLayout ();
							}
							catch {
								// a token that can't be read is dropped: the start goes on as without one
								File.Delete (strGUIDFile2);
								trdMain ();
							}
						} else {
							var loginPageVM = LoginModule.ViewModelLocator.Instance.GetLoginPageViewModel ();
							loginPageVM.UserLoggedIn += (object obj, ButtonGroup.EventArgs<string> e) => {
								GlobalVar.GUIDMMSS = e.Value;

								// OpenOrCreate does not truncate, so deleting first stops a
								// shorter token from leaving old bytes behind.
								if (File.Exists (strGUIDFile2))
									File.Delete (strGUIDFile2);

								FileStream strmData = new FileStream (strGUIDFile2, FileMode.OpenOrCreate, FileAccess.Write);
								StreamWriter wrtData = new StreamWriter (strmData);
								wrtData.Write (myEncryption.StringCipher.Encrypt (GlobalVar.GUIDMMSS + "|", GlobalVar.enc_Passw));
								wrtData.Close (); wrtData.Dispose ();
								strmData.Close (); strmData.Dispose ();
							};
							var loginPage = new LoginModule.LoginPage (loginPageVM, 
								GlobalVar.StartUp.LoginLogo, //Log in Image path
								GlobalVar.LanguageName, //Language to use
								GlobalVar.APPID, //your app ID
								"http://api.example/api", //the access URL of your server
								GlobalVar.enc_Passw); //your encryption key
							await this.Navigation.PushModalAsync (new NavigationPage (loginPage));
						}
						break;


					// DeviceIDLogin goes straight to the layout; other login types leave the
					// startup page showing.
					case GlobalVar.enum_LoginType.DeviceIDLogin:
						GlobalFunc.refreshLayout ();
						break;
					default:
						break;
					}
				}
			}
			else
			{
				// Reload is shown on the main thread when the settings reload fails.
				Device.BeginInvokeOnMainThread (() => {
					btnReload.IsVisible = true;
				});
			}
		}

		public page_StartUp()
		{
			NavigationPage.SetHasNavigationBar (this, false);
			// The shared cart manager is created only once, the first time a startup page is
			// built.
			if (GlobalVar.clsCartManager == null) {
				GlobalVar.clsCartManager = new clsShoppingCartManager ();
			}

			abLayout = new AbsoluteLayout () {
				VerticalOptions = LayoutOptions.FillAndExpand
			};

			actInd = new ActivityIndicator () {
				IsRunning = false, IsVisible = false,
				Color = GlobalFunc.HexColorCode2Color (GlobalVar.StartUp.progressTextColor)
			};
			// Init's UI additions finish as its awaits complete; trdMain waits on this task.
			initDone = Init ();

		}

		private async Task Init()
		{
			//Download flash image
			try
			{
				bool blnRenew = false;
				// The cached image path depends on APPID, so each app keeps its own file.
				GlobalVar.FlashImgPath = Path.Combine (GlobalVar.documentsPath, "flash" + GlobalVar.APPID + ".png");

				if(!File.Exists(GlobalVar.FlashImgPath) || GlobalVar.StartUp.renewFlash)
				{
					blnRenew = true;
				}

				if (blnRenew) {
					try
					{
						// First tries an image sized for the screen pixels, such as
						// "…/1080x1920.png". Any failure falls back to the generic image. If that
						// also fails, the outer catch skips the status update.
						GlobalVar.FlashImgURL = "http://cms.example/flashbg/" + GlobalVar.APPID + "/" + GlobalVar.screenPixelWidth + "x" + GlobalVar.screenPixelHeight + ".png";

						using(var httpClient = new System.Net.Http.HttpClient(new NativeMessageHandler()))
						{
							using (var stream = await httpClient.GetStreamAsync(GlobalVar.FlashImgURL))
							{
								// FileMode.Create truncates any existing cached image.
								using (var fileStream = new FileStream(GlobalVar.FlashImgPath, FileMode.Create))
								{
									await stream.CopyToAsync(fileStream);
								}
							}

						}
					}
					catch {
						GlobalVar.FlashImgURL = "http://cms.example/flashbg/flash" + GlobalVar.APPID + ".png";

						using(var httpClient = new System.Net.Http.HttpClient(new NativeMessageHandler()))
						{
							using (var stream = await httpClient.GetStreamAsync(GlobalVar.FlashImgURL))
							{
								using (var fileStream = new FileStream(GlobalVar.FlashImgPath, FileMode.Create))
								{
									await stream.CopyToAsync(fileStream);
								}
							}

						}
					}
					
					// Reached only after one of the downloads has succeeded.
					DataStruc_StatusDownload ItemStatus = new DataStruc_StatusDownload ();
					ItemStatus.renewFlash = 0;
					GlobalJSon.getData (ItemStatus);
				}
			}
			catch(Exception) {
			}

			try {
				// With no cached file, for example after failed downloads, no flash image is
				// added.
				if (GlobalVar.FlashImgPath != "" && File.Exists (GlobalVar.FlashImgPath)) {
					Image iFlash = new Image () {
						Source = ImageSource.FromFile (GlobalVar.FlashImgPath),
						WidthRequest = GlobalVar.screenWidth,
						HeightRequest = GlobalVar.screenHeight
					};

					AbsoluteLayout.SetLayoutBounds (iFlash, new Rectangle (0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
					abLayout.Children.Add (iFlash);
				}
			} catch (Exception) {}

			btnReload = new Button () {
				Text="Reload", WidthRequest=130, IsVisible=false
			};
			// Reload hides itself and starts the whole sequence again.
			btnReload.Clicked += delegate {
				btnReload.IsVisible=false;
				trdMain(); 
			};
			// Centres the 130-wide button at y = 50; a 360-wide screen gives x = 115.
			AbsoluteLayout.SetLayoutBounds (btnReload, new Rectangle (
				(GlobalVar.screenWidth - btnReload.WidthRequest) / 2,
				50,
				AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			abLayout.Children.Add (btnReload);

			AbsoluteLayout.SetLayoutBounds (actInd, new Rectangle (
				(GlobalVar.screenWidth - actInd.WidthRequest) / 2,
				50,
				AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			abLayout.Children.Add (actInd);

			StackLayout sl = new StackLayout () {
				Padding = 0,
				Spacing = 0,
			};

			sl.Children.Add (abLayout);

			Content = sl;
		}

	}
}
