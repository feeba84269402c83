using Stubs;
using Tests.Support;
using Xunit;
using static Tests.Links.LinksPage;

namespace Tests.Links
{
	// Each mbzmod: command from a web page of the app (page_WebBrowser on the list layout, app 133),
	// run by page_UrlComm's parser.
	public class LinkCommandTests
	{
		[Fact]
		public void ShareSendsTheLinkToAWeChatSessionOrTimeline()
		{
			using var phone = Open(133, out var links);
			var screen = Follow(phone, links, "Share");
			Assert.Contains("dialog: [action sheet] Share via:  (answers: WeiXin | WeiXinPengYou | Facebook | Twitter | Google+ | LinkedIn | SMS | Email | Cancel)", screen);
			Assert.Contains("log: wechat (wx0123456789abcdef) to session: link http://cms.example/html/about.html, title \"Tortarex tea\", thumbnail", phone.Do("answer WeiXin"));
			Follow(phone, links, "Share");
			Assert.Contains("log: wechat (wx0123456789abcdef) to timeline: link http://cms.example/html/about.html", phone.Do("answer WeiXinPengYou"));
		}

		[Fact]
		public void ShareOnASocialNetworkShowsItsSharePageUntilPostedOrCancelled()
		{
			using var phone = Open(133, out var links);
			Follow(phone, links, "Share");
			Assert.Contains("WebView url=https://www.facebook.com/sharer/sharer.php?u=http%3A%2F%2Fcms.example%2Fhtml%2Fabout.html", phone.Do("answer Facebook"));
			phone.Do("back");

			Follow(phone, links, "Share");
			Assert.Contains("[3] WebView url=https://twitter.com/share?url=http%3A%2F%2Fcms.example%2Fhtml%2Fabout.html&text=Tortarex+tea", phone.Do("answer Twitter"));
			var screen = phone.Do("link 3 https://twitter.com/intent/tweet/complete");
			Assert.Contains("dialog: [alert] Shared: Thank you! Your message has been posted.", screen);
			Assert.Contains("page=\"Links\"", screen);
			phone.Do("answer OK");

			Follow(phone, links, "Share");
			Assert.Contains("WebView url=https://plus.google.com/share?url=", phone.Do("answer Google+"));
			screen = phone.Do("tap 2");
			Assert.Contains("page=\"Links\"", screen);
			Assert.DoesNotContain("crashed", screen);

			Follow(phone, links, "Share");
			Assert.Contains("WebView url=https://www.linkedin.com/shareArticle?mini=true&url=http%3A%2F%2Fcms.example%2Fhtml%2Fabout.html", phone.Do("answer LinkedIn"));
		}

		[Fact]
		public void ShareBySmsOrEmailHandsTheLinkToThoseApps()
		{
			using var phone = Open(133, out var links);
			Follow(phone, links, "Share");
			Assert.Contains("log: start activity: android.intent.action.SENDTO smsto: sms_body=Tortarex tea\nhttp://cms.example/html/about.html", phone.Do("answer SMS"));
			Follow(phone, links, "Share");
			Assert.Contains("SUBJECT=Tortarex tea HTML_TEXT=Tortarex tea<br><a href=\"http://cms.example/html/about.html\">", phone.Do("answer Email"));
		}

		[Fact]
		public void SmsCallAndEmailLinksOpenThoseApps()
		{
			using var phone = Open(133, out var links);
			Assert.Contains("dialog: [alert] Shop Central: 85200000001  (answers: Send SMS | Cancel)", Follow(phone, links, "SMS"));
			Assert.Contains("log: open uri: sms:85200000001", phone.Do("answer Send SMS"));
			Assert.Contains("dialog: [alert] Shop Central: 85200000001  (answers: Call Now | Cancel)", Follow(phone, links, "Call"));
			Assert.DoesNotContain("open uri", phone.Do("answer Cancel"));
			Assert.Contains("INTENT={android.intent.action.SEND type message/rfc822 EMAIL=hello@shop.example SUBJECT=Hello HTML_TEXT=<b>Hello</b> Tortarex}", Follow(phone, links, "Email"));
		}

		[Fact]
		public void DirectionsOfferTheNavigationApps()
		{
			using var phone = Open(133, out var links);
			Assert.Contains("dialog: [action sheet] Direction to Shop Central:  (answers: Maps | Waze | Google | Cancel)", Follow(phone, links, "Directions"));
			Assert.Contains("log: open uri: waze://?ll=22.2819,114.1581&navigate=yes", phone.Do("answer Waze"));
		}

		[Fact]
		public void MapShowsThePlace()
		{
			using var phone = Open(133, out var links);
			var screen = Follow(phone, links, "Map");
			Assert.Contains("page_mapsEx", screen);
			Assert.Contains("pins: SavedPin \"Shop Central\" (22.2819, 114.1581) Queen's Road 1", screen);
		}

		[Fact]
		public void PromptShowsTheMessage()
		{
			using var phone = Open(133, out var links);
			Assert.Contains("dialog: [alert] Opening hours: 10 am to 8 pm", Follow(phone, links, "Hours"));
		}

		[Fact]
		public void WinopenPushesAndPopupShowsModallyAWebPage()
		{
			using var phone = Open(133, out var links);
			var screen = Follow(phone, links, "Tea guide");
			Assert.Contains("page_WebBrowser", screen);
			Assert.Contains("page=\"Tea guide\"", screen);
			Assert.DoesNotContain("modal", screen);
			phone.Do("back");
			screen = Follow(phone, links, "Tea guide popup");
			Assert.Contains("page=\"Tea guide\"", screen);
			Assert.Contains("modal 1", screen);
			screen = Follow(phone, screen, "Close");   // mbzmod:backauto closes the popup
			Assert.DoesNotContain("modal", screen);
			Assert.Contains("page=\"Links\"", screen);
		}

		[Fact]
		public void ImageLinkShowsThePicture()
		{
			using var phone = Open(133, out var links);
			var screen = Follow(phone, links, "Photo");
			Assert.Contains("page_ImageZoomViewer \"Tea garden\"", screen);
			Assert.Contains("Image source=(stream)", screen);
		}

		[Fact]
		public void CustomPageLinksOpenTheShopPageDecryptedHereOrByThePage()
		{
			using var phone = Open(133, out var links);
			foreach (var (link, modal) in new[] { ("Deals", false), ("Deals by URL", false), ("Deals popup", true), ("Deals popup by URL", true) })
			{
				var screen = Follow(phone, links, link);
				Assert.Contains("page_eComm \"Deals\"", screen);
				Assert.Contains("ecLabel \"Deals of the week\"", screen);
				Assert.Equal(modal, screen.Contains("modal 1"));
				phone.Do("back");
			}
		}

		[Fact]
		public void BackBackautoAndHomeLeaveThePage()
		{
			using var phone = Open(133, out var links);
			var about = Follow(phone, links, "Back");
			Assert.Contains("page_WebView \"About us\"", about);
			links = Follow(phone, about, "More links");
			Assert.Contains("page_WebView \"About us\"", Follow(phone, links, "Close"));
			links = Follow(phone, about, "More links");
			Assert.Contains("Layout_List \"Tortarex List\"", Follow(phone, links, "Home"));
		}

		[Fact]
		public void ModuleLinksRunTheMenuItemAndAWrongOneIsRefused()
		{
			using var phone = Open(133, out var links);
			var screen = Follow(phone, links, "Contacts");
			Assert.Contains("page_ContactUs \"Contacts\"", screen);
			Assert.DoesNotContain("crashed", screen);
			phone.Do("back");
			Assert.Contains("dialog: [alert] System: In-correct link 120", Follow(phone, links, "Gone"));
			phone.Do("answer OK");

			screen = Follow(phone, links, "Hours and contacts");
			Assert.Contains("dialog: [alert] Opening hours: 10 am to 8 pm", screen);
			Assert.Contains("page_ContactUs \"Contacts\"", screen);
		}

		[Fact]
		public void StartupRunsTheStartsLoginRoutingAgain()
		{
			using (var phone = Open(133, out var links))
			{
				var screen = Follow(phone, links, "Start again");
				Assert.Contains("Layout_List \"Tortarex List\"", screen);
				Assert.Equal(1, phone.Loop.Invoke(() => phone.Application.MainPage.Navigation.NavigationStack.Count));
			}

			using (var phone = App.Install(137, out var screen))
			{
				var form = System.Text.RegularExpressions.Regex.Match(screen, "form=(\\S*)").Groups[1].Value;
				phone.Do("link 1 " + form.Replace("user=", "user=13800000001").Replace("password=", "password=web123"));
				var links = Follow(phone, phone.Do("pick 1"), "More links");
				screen = Follow(phone, links, "Start again");
				Assert.Contains("page_Login", screen);
				Assert.Contains("form=http://cms.example/weblogin/check", screen);
			}
		}

		[Fact]
		public void MenuLinksOpenAndCloseTheMaster()
		{
			// the master-detail layout of shop pages (app 136): the links page over the detail
			using var phone = App.Install(136, out _);
			string Links()
			{
				phone.Do("menu");
				return Follow(phone, phone.Do("tap 1"), "More links");
			}
			var links = Links();
			Follow(phone, links, "Open the menu");
			Assert.Contains("page_eComm \"Menu\"", Follow(phone, links, "Home"));

			links = Follow(phone, phone.Do("tap 1"), "More links");
			Follow(phone, links, "Open the menu");
			Follow(phone, links, "Close the menu");
			Assert.Contains("page_eComm \"Tea shop\"", Follow(phone, links, "Home"));

			links = Links();
			Follow(phone, links, "Menu");
			Assert.Contains("page_eComm \"Menu\"", Follow(phone, links, "Home"));
		}
	}
}
