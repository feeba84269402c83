/*
 * Builds the item list page and wires its dependencies by hand. One order service and one remote
 * item service live as long as the factory, so every cart page, item page and item view model it
 * creates shares the same cart. SetUrl is called on the view model before the page receives it, as
 * the view model's Init requires.
 */
using System;
using ShopExample.Cart;

namespace ShopExample.Items
{
	public class ItemModuleFactory
	{
		private readonly DefaultOrderService _orderService = new DefaultOrderService();
		private readonly RemoteItemService _itemService = new RemoteItemService();

		public ItemListPage CreateItemListPage(string strJSonUrl, string postKey, string postData)
		{
			Func<CartItemViewModel> cartItemViewModelFactory = () =>
				new CartItemViewModel(_orderService);

			Func<CartPage> cartPageFactory = () =>
				new CartPage(new CartViewModel(cartItemViewModelFactory, _orderService));

			Func<ItemPage> itemPageFactory = () =>
				new ItemPage(cartPageFactory);

            var itemListViewModel = new ItemListViewModel(
                () => new ItemViewModel(_orderService),
                _itemService, _orderService);
            itemListViewModel.SetUrl(strJSonUrl, postKey, postData);

            return new ItemListPage(itemPageFactory, cartPageFactory, itemListViewModel);
		}
	}
}
