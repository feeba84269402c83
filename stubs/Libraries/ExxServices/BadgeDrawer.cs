// Stand-in for Exx.Services.Droid.CustomControls.BadgeDrawer: before Android draws the action bar
// (the activity's OnPrepareOptionsMenu), it puts the Badge number of each ToolbarItemWithBadge on
// the screen onto that item's icon.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Exx.Services.CustomControls;
using Xamarin.Forms;

namespace Exx.Services.Droid.CustomControls
{
	public class BadgeDrawer
	{
		// The activity whose action bar it draws on; the items come from the Forms pages on screen.
		public BadgeDrawer(Activity activity) { }

		public void DrawBadges(IMenu menu)
		{
			var items = ShownToolbarItems().OfType<ToolbarItemWithBadge>().ToList();
			for (int i = 0; i < menu.Size(); i++)
			{
				var menuItem = menu.GetItem(i);
				var item = items.FirstOrDefault(t => t.Text == menuItem.TitleFormatted);
				if (item != null && item.Badge > 0)
					menuItem.SetIcon(new BadgeDrawable(item.Badge));
			}
		}

		// The toolbar items of the pages on screen: the top modal page or the main page, and the
		// pages they show.
		static IEnumerable<ToolbarItem> ShownToolbarItems()
		{
			var main = Xamarin.Forms.Application.Current?.MainPage;
			var page = main?.Navigation.ModalStack.LastOrDefault() ?? main;
			while (page != null)
			{
				foreach (var item in page.ToolbarItems) yield return item;
				page = page is IPageContainer<Page> container ? container.CurrentPage
					: page is FlyoutPage flyout ? (flyout.IsPresented ? flyout.Flyout : flyout.Detail) : null;
			}
		}

		/// <summary>The item's icon with the badge number drawn on it.</summary>
		class BadgeDrawable : Drawable
		{
			readonly int count;

			public BadgeDrawable(int count) { this.count = count; }

			public override string Describe() => "badge " + count;
		}
	}
}
