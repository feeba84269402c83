using System.Linq;
using Xunit;

namespace Tests.Shop
{
	// The listview item: rows loaded from the server a page at a time (lvItemService), with category
	// tabs (json/catalog) or a search bar (json/finder).
	public class ListViewTests
	{
		static int Rows(string screen) => screen.Split('\n').Count(l => l.Contains("] row"));

		[Fact]
		public void TabsLoadTheChosenCategory()
		{
			using var app = new ShopPhone();
			app.Tap("\"All products\"");
			var screen = app.Until(s => Rows(s) == 2);
			Assert.Contains("CustomButton \"Tea ware\"", screen);
			Assert.Contains("ecLabel \"Green tea  ¥12.50\"", screen);
			Assert.Contains("ecLabel \"Oolong tea  ¥18.00\"", screen);
			Assert.Equal(2, Rows(screen));
			app.Tap("CustomButton \"Tea ware\"");
			screen = app.Until(s => s.Contains("Tea pot"));
			Assert.Contains("ecLabel \"Tea cup  ¥6.00\"", screen);
			Assert.Contains("ecLabel \"Tea pot  ¥45.00\"", screen);
			Assert.DoesNotContain("Green tea", screen);
			var lines = screen.Split('\n').ToList();
			var row = lines.Take(lines.FindIndex(l => l.Contains("Tea pot"))).Last(l => l.Contains("] row"));
			Assert.Contains("=== Tea pot ===", app.Do("pick " + row.Split('[', ']')[1], "=== Tea pot ==="));   // the row's own link
		}

		[Fact]
		public void RowsComeAPageAtATimeAndSearchReplacesThem()
		{
			using var app = new ShopPhone();
			app.Tap("ecButton \"Find\"");
			var screen = app.Until(s => Rows(s) == 5);
			Assert.Equal(5, Rows(screen));   // three pages of two rows, each asked for as the last row appears
			Assert.Contains("ecLabel \"Gift box  ¥30.00\"", screen);
			app.Do("type 1 o");
			app.Do("enter 1");
			screen = app.Until(s => Rows(s) == 4);
			Assert.Equal(4, Rows(screen));   // all the matches at once: a search has no pages
			Assert.Contains("ecLabel \"Tea pot  ¥45.00\"", screen);
			Assert.DoesNotContain("ecLabel \"Green tea", screen);
			app.Do("type 1 ");
			app.Do("enter 1");
			Assert.Equal(5, Rows(app.Until(s => Rows(s) == 5)));   // an empty search refreshes the list
			// the page's add-to-cart image, on a page without a cart toolbar
			Assert.DoesNotContain("Exception", app.Tap("ecAddCartImage"));
			Assert.Equal(1, app.Phone.Loop.Invoke(() => Tortarex.GlobalVar.clsCartManager.getQtyInCart("104")));
		}
	}
}
