/*
 * Cart screen view model: it mirrors the shared Cart from IOrderService as an ObservableCollection
 * of CartItemViewModel rows and exposes the formatted total. The cart's ItemAdded and ItemRemoved
 * events keep the rows in step with the Cart.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Exx.Services;

namespace ShopExample.Items
{
	public class CartViewModel : INotifyPropertyChanged
	{
        private readonly IOrderService _orderService;
        private string _title;

        private readonly Func<CartItemViewModel> _cartItemViewModelFactory;
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value)
                    return;
                _title = value;
                RaisePropertyChanged();
            }
        }

		/// <summary>
		/// The total is rounded to two places, then formatted as currency in the current culture;
		/// for example, 12.346 becomes 12.35 with the culture's currency sign.
		/// </summary>
		public string Summa => Math.Round(Cart.Summa, 2).ToString("C");

        public Cart Cart { get; }

		private CartItemViewModel GetViewModel(CartItem item)
		{
            // Each row gets a new view model from the factory, and Init must run before the row is
            // shown.
            var cartItemViewModel = _cartItemViewModelFactory();
			cartItemViewModel.Init(item);
			item.PropertyChanged += (sender, e) => RaisePropertyChanged(nameof(Summa));
			return cartItemViewModel;
		}

        public ObservableCollection<CartItemViewModel> Items { get; } = new ObservableCollection<CartItemViewModel>();

        public CartViewModel(Func<CartItemViewModel> cartItemViewModelFactory, IOrderService orderService)
		{
			_cartItemViewModelFactory = cartItemViewModelFactory;
            _orderService = orderService;
            Cart = orderService.Cart;
			// The events are hooked before the existing lines are copied; each change also
			// re-raises Summa and Title so that bound totals refresh.
			Cart.ItemAdded += (sender, e) =>
			{
				Items.Add(GetViewModel(e.Value));
				RaisePropertyChanged(nameof(Summa));
				RaisePropertyChanged(nameof(Title)); 
			};
			Cart.ItemRemoved += (sender, e) =>
			{
				// Rows are matched to the removed line with ==; a line that has no row changes
				// nothing.
				var item = Items.FirstOrDefault(i => i.CartItem == e.Value);
				if (item != null)
				{
					Items.Remove(item);
					RaisePropertyChanged(nameof(Summa));
					RaisePropertyChanged(nameof(Title)); 
				}
			};
			foreach (var item in Cart.CartItems.Select(i => GetViewModel(i)))
				Items.Add(item);
            // Title is set through the field, so no change notification is raised during
            // construction.
            _title = "Cart";
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public void RaisePropertyChanged([CallerMemberName]string propertyName = null)
		{
			var e = PropertyChanged;
			if (e != null)
				e(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
