/*
 * Holds one eCommMainPageItem for the category list. Init keeps the item itself, exposed as
 * ItemView, and copies its Guid and OnUrlComm into the properties the list binds to.
 */
using System;
using MyToolkit.Command;
using Newtonsoft.Json;
using Xamarin.Forms;
using ModernHttpClient;
using System.Net.Http;
using Tortarex;

namespace ShopExample.Items
{
	public class lvItemViewModel
    {
		#region Field

		private string _guid;
		public string Guid
		{
			get
			{
				return _guid;
			}
			set
			{
				_guid = value;
			}
		}

		public string OnUrlComm { get; set; }
		private Tortarex.eCommMainPageItem _item;

		#endregion Field

		public lvItemViewModel()
		{
		}

		public virtual void Init(Tortarex.eCommMainPageItem item)
		{
			_item = item; //item of lvViewModel

			// The copies are taken once, so later writes to ItemView do not change Guid or
			// OnUrlComm.
			Guid = item.Guid;
			OnUrlComm = item.OnUrlComm;
		}

		public Tortarex.eCommMainPageItem ItemView
        {
            get
            {
                return _item;
            }
            set
            {
                _item = value;
            }
        }
	}
}
