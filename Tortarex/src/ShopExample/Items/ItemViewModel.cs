/*
 * Wraps one lstitm for display in the list. Init copies its fields into bindable properties, and
 * the setters of tt, ttcolor and desccolor derive NameSort and the two Color values as they are
 * assigned. AddToCartCommand adds the wrapped lstitm to the Cart taken from the order service, so
 * Init must run before the command is used.
 */
using System;
using Xamarin.Forms;
using ModernHttpClient;
using System.Net.Http;
using Newtonsoft.Json;
using Tortarex;


namespace ShopExample.Items
{
	public class ItemViewModel
	{
		public decimal Price { get; set; }
		public string Guid { get; private set; }
		public Color ttTextColor { get; set; }
		public Color descTextColor { get; set; }
		public string NameSort { get; set; }

		public string urlComm { get; set; }
		public string imgurl { get; set; }
		public int iconWidth { get; set; }
		public int iconHeight { get; set; }
		public bool stap { get; set; }

		private string m_tt;
		public string tt
		{
			get
			{
				return m_tt;
			}
			set
			{
				m_tt = value;
				// Null, empty or whitespace titles sort under "?"; otherwise NameSort is the first
				// character upper-cased, so "apple" gives "A".
				if (string.IsNullOrWhiteSpace(m_tt) || m_tt.Length == 0)
				{
					NameSort = "?";
					return;
				}
				NameSort = m_tt[0].ToString().ToUpper();

			}
		}
		public int ttsize { get; set; }

		private string m_ttcolor;
		public string ttcolor
		{
			get
			{
				return m_ttcolor;
			}
			set
			{
				m_ttcolor = value;
				// The hex string is parsed on every assignment, so the derived color follows the
				// latest value set.
				ttTextColor = Color.FromHex(m_ttcolor);
			}
		}
		public string ttfont { get; set; }

		public string desc { get; set; }
		public int descsize { get; set; }

		private string m_desccolor;
		public string desccolor
		{
			get
			{
				return m_desccolor;
			}
			set
			{
				m_desccolor = value;
				descTextColor = Color.FromHex(m_desccolor);
			}
		}
		public string descfont { get; set; }
		private lstitm _item;

		private Command _addToCartCommand;

		public Cart Cart { get; private set; }

		private readonly IOrderService _orderService;

		public Command AddToCartCommand
		{
			get
			{
				return _addToCartCommand ?? (_addToCartCommand = new Command(() => Cart.AddItem(this._item)));
			}
		}

		public ItemViewModel(IOrderService orderService)
		{
			_orderService = orderService;
		}

		public virtual void Init(lstitm item)
		{
			_item = item;
			Cart = _orderService.Cart;

			Guid = item.Guid;
			Price = item.Price;
			desc = item.desc;
			desccolor = item.desccolor;
			descfont = item.descfont;
			descsize = item.descsize;
			// Because descTextColor is assigned after desccolor, the item's own color replaces the
			// one parsed from the hex string; ttTextColor below works the same way.
			descTextColor = item.descTextColor;
			stap = item.stap;
			iconHeight = item.iconHeight;
			iconWidth = item.iconWidth;
			imgurl = item.imgurl;
			tt = item.tt;
			ttcolor = item.ttcolor;
			ttfont = item.ttfont;
			ttsize = item.ttsize;
			ttTextColor = item.ttTextColor;
			urlComm = item.urlComm;

		}
	}
}
