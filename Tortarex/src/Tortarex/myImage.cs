/*
 * An Image that carries a MenuDataItem in the bindable property mItem. Code or a binding can set
 * it, and it holds its default value until one does.
 */
using Xamarin.Forms;

namespace Tortarex
{
    public class myImage: Image
	{
		public myImage()
		{
			
		}
        public static readonly BindableProperty mItemProperty =
          BindableProperty.Create<myImage, MenuDataItem>(p =>
              p.mItem, default(MenuDataItem));

        public MenuDataItem mItem
		{
			get { return (MenuDataItem)GetValue(mItemProperty); }
			set { SetValue(mItemProperty, value); }
		}
	}
}
