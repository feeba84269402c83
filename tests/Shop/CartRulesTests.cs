using System.Collections.Generic;
using System.IO;
using Tortarex;
using Xunit;

namespace Tests.Shop
{
	// The rules of the app's cart (clsShoppingCartManager) that the shop pages rest on: a line per
	// product and options, quantities that stop at zero, and the file it is kept in.
	public class CartRulesTests
	{
		readonly clsShoppingCartManager cart;

		public CartRulesTests()
		{
			GlobalVar.documentsPath = Directory.CreateTempSubdirectory("cart").FullName;
			cart = new clsShoppingCartManager();
		}

		static List<CMSProdOption> Size(string size) => new List<CMSProdOption> { new CMSProdOption { Key = "Size", Value = size } };

		[Fact]
		public void EachOptionHasItsOwnLine()
		{
			Assert.Equal(1, cart.addItem("104", "2", Size("L"), 1, 18));
			Assert.Equal(2, cart.addItem("104", "2", Size("M"), 2, 18));
			Assert.Equal(2, cart.addItem("104", "2", Size("L"), 1, 18));
			Assert.Equal(1, cart.addItem("104", "2", new List<CMSProdOption>(), 1, 18));
			Assert.Equal(2, cart.getQtyInCart("104", "2", Size("L")));
			Assert.Equal(2, cart.getQtyInCart("104", "2", Size("M")));
			Assert.Equal(5, cart.getQtyInCart("104"));
			Assert.Equal(90, cart.getTotalPriceInCart("104"));
			Assert.Equal(3, cart.getCMSProdInfoList("104").Count);
		}

		[Fact]
		public void ALineWithoutOptionsStaysApartFromOneWithOptions()
		{
			cart.addItem("FAV104", "5", null, 1, 1);
			Assert.Equal(1, cart.addItem("FAV104", "5", Size("S"), 1, 1));
			Assert.Equal(1, cart.getQtyInCart("FAV104", "5"));   // no options asked: the product's first line
			Assert.Equal(2, cart.getQtyInCart("FAV104"));
		}

		[Fact]
		public void RemovingStopsAtZeroAndEmptyLinesAreNotSent()
		{
			cart.addItem("104", "3", null, 2, 6);
			cart.addItem("104", "4", null, 1, 45);
			Assert.Equal(0, cart.removeItem("104", "3", null, 5));
			Assert.Equal(45, cart.getTotalPriceInCart("104"));
			Assert.Equal(4, Assert.Single(cart.getCMSProdInfoList("104")).prodId);
			cart.removeItem("104", "4");
			Assert.Empty(cart.getCMSProdInfoList("104"));
			cart.addItem("104", "4", null, 1, 45);
			cart.clearCart("104");
			Assert.Equal(0, cart.getQtyInCart("104"));
		}
	}
}
