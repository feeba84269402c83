// The options menu that the stand-in phone builds from the toolbar items on screen and hands to
// the activity's OnPrepareOptionsMenu, as Android does before it draws the action bar.
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Views;
using Xamarin.Forms;

namespace Stubs
{
	public class HeadlessMenu : Java.Lang.Object, IMenu
	{
		readonly List<Item> items;

		public HeadlessMenu(IEnumerable<ToolbarItem> toolbarItems)
		{
			items = toolbarItems.Select((t, i) => new Item(t, i)).ToList();
		}

		public int Size() => items.Count;

		public IMenuItem GetItem(int index) => items[index];

		/// <summary>What the activity drew on the item's icon, e.g. a badge.</summary>
		public string Describe(int index)
		{
			var icon = items[index].Icon;
			return icon == null || icon is IconDrawable && icon.Tint == null ? "" : " {" + icon.Describe() + (icon.Tint == null ? "" : ", tint " + icon.Tint) + "}";
		}

		class Item : Java.Lang.Object, IMenuItem
		{
			public Item(ToolbarItem toolbarItem, int index)
			{
				ToolbarItem = toolbarItem;
				ItemId = index;
				if (toolbarItem.IconImageSource is FileImageSource file && !string.IsNullOrEmpty(file.File))
					Icon = new IconDrawable(file.File);
			}

			public ToolbarItem ToolbarItem { get; }
			public Drawable Icon { get; private set; }
			public string TitleFormatted => ToolbarItem.Text;
			public int ItemId { get; }

			public IMenuItem SetIcon(Drawable icon)
			{
				Icon = icon;
				return this;
			}
		}

		/// <summary>The drawable of a toolbar icon file.</summary>
		public class IconDrawable : Drawable
		{
			public IconDrawable(string file) { File = file; }

			public string File { get; }

			public override string Describe() => "icon " + File;
		}
	}
}
