/*
 * The item list module's cart, which its order service keeps in memory: one line per item with
 * its quantity. Adding an item that has a line raises the line's quantity; a new line and a
 * removed line are announced through ItemAdded and ItemRemoved (the cart page follows them).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ButtonGroup;
using Tortarex;

namespace ShopExample.Items
{
	public interface IOrderService
	{
		Cart Cart { get; }
	}

	public class Cart
	{
		readonly List<CartItem> _items = new List<CartItem>();

		public event EventHandler<EventArgs<CartItem>> ItemAdded;
		public event EventHandler<EventArgs<CartItem>> ItemRemoved;

		public IEnumerable<CartItem> CartItems => _items;

		public decimal Summa => _items.Sum(i => i.Summa);

		CartItem Find(lstitm item) =>
			_items.FirstOrDefault(i => i.Item == item || (item.Guid != null && i.Item.Guid == item.Guid));

		public void AddItem(lstitm item)
		{
			var line = Find(item);
			if (line != null)
			{
				line.Quantity++;
				return;
			}
			line = new CartItem(item);
			_items.Add(line);
			ItemAdded?.Invoke(this, new EventArgs<CartItem>(line));
		}

		public void RemoveItem(lstitm item)
		{
			var line = Find(item);
			if (line == null)
				return;
			_items.Remove(line);
			ItemRemoved?.Invoke(this, new EventArgs<CartItem>(line));
		}
	}

	public class CartItem : INotifyPropertyChanged
	{
		int _quantity = 1;

		public CartItem(lstitm item)
		{
			Item = item;
		}

		public lstitm Item { get; }

		public int Quantity
		{
			get { return _quantity; }
			set
			{
				_quantity = value;
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Quantity)));
			}
		}

		public decimal Summa => Item.Price * Quantity;

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
