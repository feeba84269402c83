using System.IO;
using System.Linq;
using Stubs;
using Tests.Support;
using Xamarin.Forms;
using Xunit;

namespace Tests.SydeVia
{
	public class LayoutTests
	{
		static int Number(string screen, string text) =>
			int.Parse(screen.Split('\n').First(l => l.Contains(text)).Split('[', ']')[1]);

		static System.Collections.Generic.IEnumerable<WebView> WebViews(Element element) =>
			((IElementController)element).LogicalChildren.SelectMany(WebViews)
				.Concat(element is WebView web ? new[] { web } : new WebView[0]);

		[Fact]
		public void IconLayoutShowsTheMenuAsIconsAndATapRunsTheItem()
		{
			using var phone = App.Install(134, out var screen);

			Assert.Contains("Layout_Icon \"Tortarex Icons\"", screen);
			Assert.Contains("134/tablogo2.png", screen);
			Assert.Contains("Label \"Call us\"", screen);
			screen = phone.Do("tap 3");
			Assert.Contains("dialog: [alert] Call us: 85200000001", screen);
			screen = phone.Do("answer Call Now");
			Assert.Contains("log: open uri: tel:85200000001", screen);
		}

		[Fact]
		public void MasterDetailShowsTheHtmlPagesAndKeepsThemForTheNextStarts()
		{
			var phone = App.Install(135, out var screen);

			Assert.Contains("page=\"Tortarex\"", screen);
			Assert.Contains("link[Menu]=mbzmod:mmopen", screen);
			var detail = Path.Combine(DeviceProfile.Current.FilesDir, "135", "detail");
			var html = phone.Loop.Invoke(() => WebViews(phone.Application.MainPage).Select(w => ((HtmlWebViewSource)w.Source).Html).First(h => h.Contains("<title>Tortarex")));
			Assert.Contains("Device 135_" + DeviceProfile.Current.AndroidId, html);
			Assert.True(File.Exists(Path.Combine(detail, "css", "style.css")) && File.Exists(Path.Combine(detail, "img", "banner.png")));
			Assert.True(File.Exists(Path.Combine(detail, "css", "bg.png")));   // the css, copied from the master's download, brings its pictures
			screen = phone.Do("menu");
			Assert.Contains("page=\"Menu\"", screen);

			phone = App.Restart(phone, out _);
			File.AppendAllText(Path.Combine(detail, "detailPage.html"), "<a href=\"mbzmod:101\">Kept</a>");
			using (phone = App.Restart(phone, out screen))
				Assert.Contains("link[Kept]=mbzmod:101", screen);
		}

		[Fact]
		public void MasterDetailJSonShowsTheShopPagesAndItsMenuRunsItems()
		{
			using var phone = App.Install(136, out var screen);

			Assert.Contains("page_eComm \"Tea shop\"", screen);
			Assert.Contains("toolbar: <1> Favorite", screen);   // the page loaded from its URL gets its toolbars
			screen = phone.Do("menu");
			Assert.Contains("page_eComm \"Menu\"", screen);
			screen = phone.Do("tap " + Number(screen, "ecStackLayout") );
			Assert.Contains("page_WebView \"About us\"", screen);
		}

		[Fact]
		public void LayoutSwitcherChangesTheLayoutAndRefusesOneTheAppHasNot()
		{
			using var phone = App.Install(133, out var screen);

			phone.Do("pick 13");
			screen = phone.Do("tap 1");
			Assert.Contains("Layout_Icon", screen);
			phone.Do("tap 13");
			screen = phone.Do("tap 4");
			Assert.Contains("dialog: [alert] Sorry: The selected layout is not supported in this app", screen);
		}
	}
}
