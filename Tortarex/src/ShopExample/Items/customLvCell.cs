/*
 * Row cell that exposes the row's ItemView and Guid as bindable properties, so code holding the
 * cell can read them without going through its BindingContext.
 */
using System;
using Xamarin.Forms;
using Tortarex;

namespace ShopExample.Items
{
    public class customLvCell : ViewCell
    {
        public static readonly BindableProperty ItemViewProperty = BindableProperty.Create<customLvCell, eCommMainPageItem>(w => w.ItemView, default(eCommMainPageItem));
        public static readonly BindableProperty GuidProperty = BindableProperty.Create<customLvCell, string>(w => w.Guid, "");

        public eCommMainPageItem ItemView
        {
            get { return (eCommMainPageItem)GetValue(ItemViewProperty); }
            set { SetValue(ItemViewProperty, value); }
        }

        public string Guid
        {
            get { return (string)GetValue(GuidProperty); }
            set { SetValue(GuidProperty, value); }
        }



        /// <summary>
        /// Binds each property to the same-named property of the row's BindingContext, so both
        /// values follow whenever the list gives the cell a new row object.
        /// </summary>
        public customLvCell()
        {
            this.SetBinding(ItemViewProperty, "ItemView");
            this.SetBinding(GuidProperty, "Guid");
        }
        public bool IsDone;
    }


}
