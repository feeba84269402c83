using System.Linq;
using System.Threading;
using Tortarex;
using Xamarin.Forms;
using Xunit;

namespace Tests.Shop
{
	// The shop page that app 140 opens at start (stubs/Server/data/json/shop.json): each item, its
	// taps and the toolbar.
	public class ShopPageTests
	{
		[Fact]
		public void StartPageShowsEveryItemAndTheToolbar()
		{
			using var app = new ShopPhone();
			var screen = app.Screen;
			Assert.Contains("=== Tea shop ===  (navigation bar shown", screen);
			Assert.Contains("toolbar: <1> Favorite icon=fav.png", screen);
			Assert.Contains("<2> MyCart icon=cart_icon", screen);
			Assert.Contains("<3>  icon=info.png", screen);
			Assert.Contains("<4>  icon=vshare.png", screen);
			Assert.Contains("ecSearchBar placeholder='Search tea'", screen);
			Assert.Contains("Image source=http://cms.example/img/banner1.png", screen);
			Assert.Contains("Label \"Categories\" color=#1565C0", screen);
			Assert.Contains("Label \"Green and oolong\" color=#666666", screen);
			Assert.Contains("ecLabel \"Welcome to Tortarex\"", screen);
			Assert.Contains("ecLabel \"Oolong tea of the week\"", screen);
			Assert.Contains("ecButton \"Deals\"", screen);
			Assert.Contains("ecWebView url=http://cms.example/html/about.html", screen);
			Assert.Contains("pins: SavedPin \"Central shop\" (22.2819, 114.1581) Queen's Road 1", screen);
			Assert.Contains("ecEntry placeholder='Referral code'", screen);
			Assert.Contains("ecButton \"Send code\"", screen);
			Assert.Contains("ecLabel \"New!\" color=#FFFFFF", screen);
			Assert.Equal(AbsoluteLayoutFlags.PositionProportional,
				app.Find<ecStackLayout, AbsoluteLayoutFlags>(s => s.Parent is AbsoluteLayout, AbsoluteLayout.GetLayoutFlags));
			Assert.DoesNotContain("dialog:", screen);
			Assert.DoesNotContain("crashed", screen);
		}

		[Fact]
		public void GridPutsItemsInTheirCellsAndSpans()
		{
			using var app = new ShopPhone();
			Assert.Equal("0 1 2 1", app.Find<ecLabel, string>(l => l.Text == "Porcelain, white: ¥6.00",
				l => Grid.GetColumn(l) + " " + Grid.GetRow(l) + " " + Grid.GetColumnSpan(l) + " " + Grid.GetRowSpan(l)));
			Assert.Equal("1 0 1 1", app.Find<ecImage, string>(i => i.Parent is Grid,
				i => Grid.GetColumn(i) + " " + Grid.GetRow(i) + " " + Grid.GetColumnSpan(i) + " " + Grid.GetRowSpan(i)));
			Assert.Equal("Star Star", app.Find<ecGridLayout, string>(g => true,
				g => string.Join(" ", g.ColumnDefinitions.Select(c => c.Width.GridUnitType))));
		}

		[Theory]
		[InlineData("Oolong tea of the week", "=== Oolong tea ===")]   // stacklayout
		[InlineData("prod3.png", "=== Tea cup ===")]                  // image in the grid
		[InlineData("cat-ware.png", "=== All products ===")]          // prodcat
		[InlineData("\"All products\"", "=== All products ===")]      // button in the scrollview
		[InlineData("banner1.png", "=== Green tea ===")]              // imageslider
		public void TappedItemOpensItsPage(string item, string page)
		{
			using var app = new ShopPhone();
			Assert.Contains(page, app.Tap(item, page));
			Assert.Contains("=== Tea shop ===", app.Do("back"));
		}

		[Fact]
		public void BoxViewTapRunsItsCommand()
		{
			using var app = new ShopPhone();
			Assert.Contains("dialog: [alert] Green: Green tea season", app.Tap("ecBoxView"));
		}

		[Fact]
		public void ImageSliderSwitchesToTheNextBanner()
		{
			using var app = new ShopPhone();
			for (int i = 0; i < 20 && !app.Screen.Contains("banner2.png"); i++)
			{
				Thread.Sleep(500);
				app.Do("show");
			}
			Assert.Contains("=== Deals ===", app.Tap("banner2.png", "=== Deals ==="));
		}

		[Fact]
		public void SearchBarOpensTheResultList()
		{
			using var app = new ShopPhone();
			app.Do("type 1 oolong");
			var screen = app.Do("enter 1", "Label \"Oolong tea\"");
			Assert.Contains("page_listview \"Search: oolong\"", screen);
			Assert.Contains("Label \"Oolong tea\"", screen);
			Assert.DoesNotContain("Green tea", screen);
		}

		[Fact]
		public void WebViewLinkRunsTheAppCommand()
		{
			using var app = new ShopPhone();
			Assert.Contains("dialog: [alert] Shop Central: 85200000001  (answers: Call Now | Cancel)",
				app.Do("link 13 mbzmod:callto?name=Shop+Central&number=85200000001"));
			app.Do("answer Cancel");

			// a custom page that cannot be loaded: the server's answer is shown and the progress goes
			var screen = app.Do("link 13 mbzmod:cp?url=http%3A%2F%2Fcms.example%2Fjson%2Fnone&modid=104");
			Assert.Contains("dialog: [alert] Sorry!!!: ", screen);
			Assert.Contains("(404) Not Found", screen);
			Assert.DoesNotContain("ProgressBar", app.Do("answer OK"));
		}

		[Fact]
		public void ReferralCodeIsCheckedByTheServer()
		{
			using var app = new ShopPhone();
			app.Do("type 14 NOPE");
			Assert.Contains("dialog: [alert] Referral: Invalid referral code: NOPE", app.Tap("Send code"));
			app.Do("answer OK");
			app.Do("type 14 FRIEND2016");
			var screen = app.Tap("Send code", "=== Gift box ===");
			Assert.Contains("=== Gift box ===", screen);
			Assert.Contains("dialog: [alert] Referral: Thank you! Your friend gets a gift box.", screen);
		}

		[Fact]
		public void CustomAndSharingToolbarsRunTheirCommands()
		{
			using var app = new ShopPhone();
			Assert.Contains("dialog: [alert] Opening hours: Daily 9:00-18:00", app.Do("tool 3"));
			app.Do("answer OK");
			Assert.Contains("dialog: [action sheet] Share via:", app.Do("tool 4"));
			Assert.Contains("log: start activity: android.intent.action.SENDTO smsto: sms_body=Tortarex tea shop", app.Do("answer SMS"));
		}
	}
}
