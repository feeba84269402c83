/*
 * An ImageCell with a bindable MenuDataItem property mItem, so each list cell can be bound to a
 * menu entry.
 */
using Xamarin.Forms;

namespace Tortarex
{
	public class myImageCell: ImageCell
	{
        public static readonly BindableProperty mItemProperty =
            BindableProperty.Create<myImageCell, MenuDataItem>(p => p.mItem, default(MenuDataItem));

        public MenuDataItem mItem
		{
			get { return (MenuDataItem)GetValue(mItemProperty); }
			set { SetValue(mItemProperty, value); }
		}
	}
}
