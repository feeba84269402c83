using System.IO;
using Xunit;

namespace Tests.Shop
{
	// The cart of module 104 as the shop pages use it: the cart toolbar's count, the deals page's
	// product rows and total, and the cart kept in CartData.txt (pay now: Tests.Payment.AlipayTests).
	public class CartTests
	{
		[Fact]
		public void CheckoutToolbarCountsTheCartAndOpensIt()
		{
			using var app = new ShopPhone();
			app.Tap("Oolong tea of the week", "=== Oolong tea ===");
			app.Tap("Label \"M\"");
			app.Tap("ecAddCartImage");
			app.Tap("ecAddCartImage");
			var screen = app.Do("back");
			Assert.Contains("=== Tea shop ===", screen);
			Assert.Contains("MyCart icon=cart_icon {badge 2,", screen);
			screen = app.Do("tool 2", "=== My cart ===");
			Assert.Contains("=== My cart ===", screen);
			Assert.Contains("ecLabel \"Oolong tea (Size:M) x2  ¥36.00\"", screen);
		}

		[Fact]
		public void ProdInfoSimpleRowsCountIntoTheCartTotal()
		{
			using var app = new ShopPhone();
			var screen = app.Tap("ecButton \"Deals\"", "=== Deals ===");
			Assert.Contains("myBigImage source=http://cms.example/img/prod5.png", screen);
			Assert.Contains("ecButton \"Pay now\" (disabled)", screen);
			app.Do("tap 5");    // + gift box
			screen = app.Do("tap 10");   // + tea pot
			Assert.Contains("ecLabel \"¥75.00\"", screen);
			Assert.DoesNotContain("(disabled)", screen);
			screen = app.Do("tap 3");    // - gift box
			Assert.Contains("[4] Button \"0\"", screen);
			Assert.Contains("ecLabel \"¥45.00\"", screen);
		}

		[Fact]
		public void CartIsKeptAcrossARestart()
		{
			using var app = new ShopPhone();
			app.Tap("Oolong tea of the week", "=== Oolong tea ===");
			app.Tap("Label \"L\"");
			app.Tap("ecAddCartImage");
			app.Restart();
			Assert.Contains("MyCart icon=cart_icon {badge 1,", app.Screen);
			Assert.Contains("ecLabel \"Oolong tea (Size:L) x1  ¥18.00\"", app.Do("tool 2", "=== My cart ==="));
			Assert.Contains("\"ProdOption\":[{\"Key\":\"Size\",\"Value\":\"L\"}]",
				File.ReadAllText(Path.Combine(Tortarex.GlobalVar.documentsPath, "CartData.txt")));
		}
	}
}
