using System.Linq;
using Stubs;
using Tests.Support;
using Xunit;

namespace Tests.SydeVia
{
	// Each menu function from the list layout's rows (app 133) or, for the functions only the
	// master-detail layout has, from its HTML menu (app 135, links mbzmod:<module>).
	public class MenuFunctionTests
	{
		static Phone List(int row, out string screen)
		{
			var phone = App.Install(133, out _);
			screen = phone.Do("pick " + row);
			return phone;
		}

		static Phone MasterDetail(string module, out string screen)
		{
			var phone = App.Install(135, out _);
			phone.Do("menu");
			screen = phone.Do("link 1 mbzmod:" + module);
			return phone;
		}

		static int Number(string screen, string text) =>
			int.Parse(screen.Split('\n').First(l => l.Contains(text)).Split('[', ']')[1]);

		[Fact]
		public void WebPage0()
		{
			using var phone = List(1, out var screen);
			Assert.Contains("page_WebView \"About us\"", screen);
			Assert.Contains("WebView url=http://cms.example/html/about.html", screen);
			Assert.Contains("page=\"About us\"", screen);
			// the page's background is kept in its own file, beside the menu's
			Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Tortarex.GlobalVar.documentsPath, "page0bg.png")));
			Assert.True(System.IO.File.Exists(Tortarex.GlobalVar.bgImgFile));
		}

		[Fact]
		public void Map1()
		{
			using (var phone = MasterDetail("102", out var screen))
			{
				Assert.Contains("page_maps \"Our shops\"", screen);
				Assert.Contains("SavedPin \"Shop Central\" (22.2819, 114.1581)", screen);
				Assert.Contains("log: vibrate 100 ms", screen);
			}
			using (var phone = List(2, out var screen))
			{
				Assert.Contains("page_maps \"Our shops\"", screen);
				Assert.Contains("SavedPin \"Shop Central\" (22.2819, 114.1581)", screen);
			}
		}

		[Fact]
		public void Call2()
		{
			using var phone = List(3, out var screen);
			Assert.Contains("dialog: [alert] Call us: 85200000001  (answers: Call Now | Cancel)", screen);
			Assert.Contains("log: open uri: tel:85200000001", phone.Do("answer Call Now"));
		}

		[Fact]
		public void ShopPage4()
		{
			using var phone = MasterDetail("104", out var screen);
			Assert.Contains("page_eComm \"Tea shop\"", screen);
			Assert.Contains("ecButton \"All products\"", screen);
		}

		[Fact]
		public void QrScan8AsksForTheCameraAndShowsTheScannersReply()
		{
			using var phone = MasterDetail("105", out var screen);
			Assert.Contains("dialog: [permission] Allow com.sydevia.app to use Camera?", screen);
			screen = phone.Do("answer Allow");
			Assert.Contains("dialog: [scan]", screen);
			screen = phone.Do("answer TORTAREX-COUPON-10");
			Assert.Contains("dialog: [alert] Coupon: 10% off your next order.", screen);
		}

		[Fact]
		public void QrScan8OfAnUnknownCodeShowsTheServersError()
		{
			using var phone = List(5, out var screen);
			screen = phone.Do("answer NO-SUCH-CODE");
			Assert.Contains("dialog: [alert] Scan: ", screen);
			Assert.DoesNotContain("crashed", screen);
		}

		[Fact]
		public void QrScan8ReplysMapLinkShowsThePlaceAsWrittenOnAPhoneWritingDecimalCommas()
		{
			using var phone = App.Install(133, out _, new DeviceProfile { Locale = "de-DE" });
			phone.Do("pick 5");
			var screen = phone.Do("answer TORTAREX-SHOP");
			Assert.Contains("page_mapsEx", screen);
			Assert.Contains("pins: SavedPin \"Shop Central\" (22.2819, 114.1581) Queen's Road 1", screen);
		}

		[Fact]
		public void Gps11ReportsTheLocationWhileTheAppIsInUse()
		{
			int Reports() => Backend.Console.Count(l => l.StartsWith("GPS from 135_" + DeviceProfile.Current.AndroidId + ": 22.5431, 114.0579"));
			Backend.Start();
			var before = Reports();
			using var phone = App.Install(135, out var screen);
			Assert.Contains("log: location: gps updates every 60 s or 1 m", screen);
			Assert.True(System.Threading.SpinWait.SpinUntil(() => Reports() == before + 1, 2000));

			Assert.Contains("log: location: updates stopped", phone.Do("back"));
			Assert.Contains("log: location: gps updates", phone.Do("show"));
			Assert.True(System.Threading.SpinWait.SpinUntil(() => Reports() == before + 2, 2000));
		}

		[Fact]
		public void Sms13()
		{
			using var phone = List(7, out var screen);
			Assert.Contains("dialog: [alert] SMS us: 85200000002", screen);
			Assert.Contains("log: open uri: sms:85200000002", phone.Do("answer Send SMS"));
		}

		[Fact]
		public void Email14()
		{
			using var phone = List(8, out var screen);
			Assert.Contains("log: start activity: android.intent.action.CHOOSER INTENT={android.intent.action.SEND type message/rfc822 EMAIL=hello@shop.example SUBJECT=Hello", screen);
		}

		[Fact]
		public void Contacts15()
		{
			using var phone = List(9, out var screen);
			Assert.Contains("page_ContactUs \"Contacts\"", screen);
			Assert.Contains("Label \"Shop Central\"", screen);
			screen = phone.Do("tap " + Number(screen, "call.png"));
			Assert.Contains("dialog: [alert] Shop Central: 85200000001", screen);
			Assert.Contains("log: open uri: tel:85200000001", phone.Do("answer Call Now"));
		}

		[Fact]
		public void Photos20()
		{
			using var phone = List(10, out var screen);
			Assert.Contains("page_PhotoGallery \"Photos\"", screen);
			Assert.Contains("[2] Image source=http://cms.example/img/photo2.png", screen);
			screen = phone.Do("tap 2");
			Assert.Contains("page_ImageZoomViewer \"Our shop\"", screen);
			Assert.Contains("Image source=(stream)", screen);
		}

		[Fact]
		public void ExternalWebPage801()
		{
			using var phone = List(11, out var screen);
			Assert.Contains("page_ExWebView \"Tea guide\"", screen);
			Assert.Contains("guide.html?did=133_" + DeviceProfile.Current.AndroidId, screen);
		}

		[Fact]
		public void Logout802WithoutASession()
		{
			using var phone = List(12, out var screen);
			Assert.Contains("dialog: [alert] Logout: Logout successful", screen);
		}

		[Fact]
		public void Testing996()
		{
			using var phone = List(14, out var screen);
			Assert.Contains("page_Testing2", screen);
		}

		[Fact]
		public void SystemInfo998()
		{
			using var phone = List(15, out var screen);
			Assert.Contains("Label \"DeviceID: 133_" + DeviceProfile.Current.AndroidId + "\"", screen);
			Assert.Contains("Label \"Language: en-US\"", screen);
		}

		[Fact]
		public void TileCalculator1001()
		{
			using var phone = MasterDetail("116", out var screen);
			Assert.Contains("page_TileCalculator \"Tiles\"", screen);
			phone.Do("type 1 4");
			phone.Do("type 2 3");
			phone.Do("type 3 0.3");
			Assert.Contains("Label \"Please fill in the four sizes\"", phone.Do("tap 5"));
			phone.Do("type 4 0.3");
			Assert.Contains("Label \"Tiles needed: 134\"", phone.Do("tap 5"));
		}

		[Fact]
		public void UnknownFunction()
		{
			using var phone = List(17, out var screen);
			Assert.Contains("dialog: [alert] System: Sorry, please find an update in the AppStore", screen);
		}
	}
}
