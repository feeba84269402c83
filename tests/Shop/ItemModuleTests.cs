using System.Linq;
using ShopExample.Items;
using Xamarin.Forms;
using Xunit;

namespace Tests.Shop
{
	// The ShopExample item list module, which nothing in the app starts: its list page built by
	// ItemModuleFactory and shown on the app's navigation, with its item page and in-memory cart.
	public class ItemModuleTests
	{
		static ShopPhone ItemList(string url)
		{
			var app = new ShopPhone();
			app.Phone.Loop.Invoke(() => ((NavigationPage)Application.Current.MainPage).PushAsync(new ItemModuleFactory().CreateItemListPage(url, null, null)));
			app.Do("wait");
			return app;
		}

		[Fact]
		public void ListItemPageAddToCartAndCartPage()
		{
			using var app = ItemList("http://cms.example/shop/items");
			var screen = app.Screen;
			Assert.Contains("ItemListPage \"Products\"", screen);
			Assert.Contains("AutocompletionBar placeholder='Search products'", screen);
			Assert.Equal(5, screen.Split('\n').Count(l => l.Contains("] row")));
			screen = app.Do("pick 2", "ItemPage");
			Assert.Contains("ItemPage \"Green tea\"", screen);
			Assert.Contains("Label \"Spring picked, 100 g\"", screen);
			Assert.Contains("Label \"12.5\"", screen);   // its price
			app.Tap("Add to cart");
			app.Tap("Add to cart");
			app.Do("back");
			app.Do("type 1 oolong");
			app.Do("enter 1", "Roasted");
			app.Do("pick 2", "ItemPage");
			app.Tap("Add to cart");
			screen = app.Do("tool 1");
			Assert.Contains("CartPage \"Cart\"", screen);
			Assert.Contains("Label \"$12.50 x 2 = $25.00\"", screen);
			Assert.Contains("Label \"$18.00 x 1 = $18.00\"", screen);
			Assert.Contains("Label \"$43.00\"", screen);
			screen = app.Do("tap 2");   // delete the green tea
			Assert.DoesNotContain("Green tea", screen);
			Assert.Contains("Label \"$18.00\"", screen);
		}

		[Fact]
		public void TheCartTotalIsAnnouncedWhenALineCountsUp()
		{
			var orders = new ShopExample.Cart.DefaultOrderService();
			var cart = new CartViewModel(() => new CartItemViewModel(orders), orders);
			var tea = new Tortarex.lstitm { Guid = "1", tt = "Green tea", ttcolor = "#000000", desccolor = "#666666", Price = 12.5m };
			orders.Cart.AddItem(tea);
			var announced = new System.Collections.Generic.List<string>();
			cart.PropertyChanged += (s, e) => announced.Add(e.PropertyName);
			orders.Cart.AddItem(tea);
			Assert.Contains(nameof(CartViewModel.Summa), announced);
			Assert.Equal(25m, cart.Cart.Summa);
		}

		[Fact]
		public void AListThatCannotBeLoadedIsReported()
		{
			using var app = ItemList("http://cms.example/shop/none");
			Assert.Contains("dialog: [alert] ListView: Error: ", app.Screen);
			Assert.DoesNotContain("] row", app.Screen);
		}
	}
}
