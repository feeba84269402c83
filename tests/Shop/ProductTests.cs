using Xunit;

namespace Tests.Shop
{
	// A product's page from the server (cms.example/shop/product/ID, cart module 104): prodinfo, the
	// size buttons, the add-to-cart image, the wish toggle, the cart-manager image, the cart total
	// and the addcart/buynow links; the favourites and cart toolbars.
	public class ProductTests
	{
		static ShopPhone Oolong()
		{
			var app = new ShopPhone();
			app.Tap("Oolong tea of the week", "=== Oolong tea ===");
			return app;
		}

		[Fact]
		public void ProdInfoCountsIntoTheCartKeepsAFavouriteAndZooms()
		{
			using var app = Oolong();
			Assert.Contains("Button \"1\"", app.Tap("Button \"+\""));
			Assert.Contains("Button \"2\"", app.Tap("Button \"+\""));
			Assert.Contains("ecLabel \"¥36.00\"", app.Screen);
			Assert.Contains("Button \"1\"", app.Tap("Button \"-\""));
			Assert.Contains("ecLabel \"¥18.00\"", app.Screen);
			Assert.Contains("Image source=favorite1.png", app.Tap("favorite0.png"));
			var screen = app.Do("tool 1", "Label \"Oolong tea\"");
			Assert.Contains("page_listview \"Favourites\"", screen);
			Assert.Contains("Label \"Oolong tea\"", screen);
			app.Do("back");
			Assert.Contains("page_ImageZoomViewer \"Image Viewer\"", app.Tap("myBigImage", "Image Viewer"));
		}

		[Fact]
		public void AddCartImageAddsWithTheChosenSizeOrNoneNeeded()
		{
			using var app = Oolong();
			Assert.Contains("dialog: [alert] Please choose a size", app.Tap("ecAddCartImage"));
			app.Do("answer OK");
			Assert.DoesNotContain("{badge", app.Screen);
			app.Tap("Label \"M\"");
			var screen = app.Tap("ecAddCartImage");
			Assert.Contains("MyCart icon=cart_icon {badge 1,", screen);
			Assert.Contains("ecLabel \"¥18.00\"", screen);
			Assert.Contains("log: animation: the screenshot shrinks into the cart", screen);
			app.Do("back");
			app.Tap("prod3.png", "=== Tea cup ===");   // the tea cup has no sizes
			screen = app.Tap("ecAddCartImage");
			Assert.Contains("MyCart icon=cart_icon {badge 2,", screen);
			Assert.Contains("ecLabel \"¥24.00\"", screen);
		}

		[Fact]
		public void OnOffButtonAddsAndRemovesAFavourite()
		{
			using var app = Oolong();
			Assert.Contains("ecOnOffButton source=http://cms.example/img/on.png", app.Tap("ecOnOffButton"));
			Assert.Contains("Label \"Oolong tea\"", app.Do("tool 1", "Label \"Oolong tea\""));
			app.Do("back");
			app.Do("back");
			Assert.Contains("Image source=favorite1.png", app.Tap("Oolong tea of the week", "=== Oolong tea ==="));   // the heart's favourite is the toggle's
			Assert.Contains("ecOnOffButton source=http://cms.example/img/off.png", app.Tap("ecOnOffButton"));
			Assert.DoesNotContain("Oolong tea", app.Do("tool 1", "page_listview \"Favourites\""));
		}

		[Fact]
		public void CartManagerImageOpensTheCartPageOfTheCart()
		{
			using var app = Oolong();
			app.Tap("Label \"M\"");
			app.Tap("ecAddCartImage");
			var screen = app.Tap("ecCartImage", "=== My cart ===");
			Assert.Contains("=== My cart ===", screen);
			Assert.Contains("ecLabel \"Oolong tea (Size:M) x1  ¥18.00\"", screen);
			Assert.Contains("ecLabel \"Total ¥18.00\"", screen);
		}

		[Fact]
		public void AddCartLinkAddsTheChosenSize()
		{
			using var app = Oolong();
			Assert.Contains("dialog: [alert] Please choose a size", app.Tap("ecButton \"Add to cart\""));
			app.Do("back");
			app.Tap("Oolong tea of the week", "=== Oolong tea ===");
			app.Tap("Label \"L\"");
			Assert.Contains("MyCart icon=cart_icon {badge 1,", app.Tap("ecButton \"Add to cart\""));
			Assert.Contains("ecLabel \"Oolong tea (Size:L) x1  ¥18.00\"", app.Do("tool 2", "=== My cart ==="));
			app.Do("back");   // the size buttons of the product's page are still read after the cart page
			app.Tap("Label \"M\"");
			var screen = app.Tap("ecButton \"Add to cart\"");
			Assert.Contains("MyCart icon=cart_icon {badge 2,", screen);
			Assert.Contains("ecLabel \"¥36.00\"", screen);
		}

		[Fact]
		public void BuyNowOpensTheOrderOfTheProductInTheChosenSize()
		{
			using var app = Oolong();
			Assert.Contains("dialog: [alert] Please choose a size", app.Tap("ecButton \"Buy now\""));
			app.Do("back");
			app.Tap("Oolong tea of the week", "=== Oolong tea ===");
			app.Tap("Label \"L\"");
			var screen = app.Tap("ecButton \"Buy now\"", "page=\"Checkout\"");
			Assert.Contains("WebView url=http://cms.example/shop/buynow?prod=2&formdata=Size%3DL", screen);
			Assert.Contains("page=\"Checkout\"", screen);
			Assert.Contains("&fees=18.00&", screen);
		}

		[Fact]
		public void ClearCartLinkEmptiesTheCartAndGoesBack()
		{
			using var app = Oolong();
			app.Tap("Label \"M\"");
			app.Tap("ecAddCartImage");
			app.Do("tool 2", "=== My cart ===");
			var screen = app.Tap("Empty the cart");
			Assert.Contains("=== Oolong tea ===", screen);
			Assert.Contains("ecLabel \"¥0.00\"", screen);
			Assert.DoesNotContain("{badge", screen);
			Assert.Contains("Your cart is empty.", app.Do("tool 2", "=== My cart ==="));
		}
	}
}
