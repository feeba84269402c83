/*
 * View model for one cart line: it builds on ItemViewModel and adds the line's CartItem, a delete
 * command, and a total text that refreshes when the quantity changes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using ShopExample.Items;
using Xamarin.Forms;
using System.ComponentModel;

namespace ShopExample.Items
{
	public class CartItemViewModel : ItemViewModel, INotifyPropertyChanged
	{
		private Command _deleteCommand;

        public CartItemViewModel(IOrderService orderService)
            : base(orderService)
		{
		}

		public Command DeleteCommand
		{
			// The command is created on first read and removes the line's product from Cart.
			get { return _deleteCommand ?? (_deleteCommand = new Command(() => Cart.RemoveItem(CartItem.Item))); }
		}

		public string SummaStr
		{
			get
			{
				var price = CartItem.Item.Price;
				var quantity = CartItem.Quantity;
				var summa = CartItem.Summa;
				// For example, a price of 2.50, a quantity of 3 and a Summa of 7.50 give "2.50 x 3
				// = 7.50" with the current culture's currency sign; Summa comes from CartItem and
				// is not computed here.
				return string.Format("{0} x {1} = {2}", price.ToString("C"), quantity, summa.ToString("C"));
			}
		}

		public CartItem CartItem { get; private set; }


        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged([CallerMemberName]string propertyName = null)
        {
            var e = PropertyChanged;
            if (e != null)
                e(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Init must be called before DeleteCommand or SummaStr is used, since both read CartItem.
        /// </summary>
        public void Init(CartItem cartItem)
		{
			Init(cartItem.Item);
			CartItem = cartItem;
			cartItem.PropertyChanged += (sender, e) =>
			{
				if (e.PropertyName == "Quantity")
					RaisePropertyChanged(nameof(SummaStr));
			};
		}
	}
}
