using Xamarin.Forms;

namespace Tortarex
{
	// The icon layout (StartUp.layout Icon): the menu items as the icons that ReloadPublicStaticVar
	// downloads for them (tablogo<n>.png), three to a row over the menu background, each with its
	// name when StartUp.menuIconShowText is set. A tap does what a tap on a Layout_List row does.
	public class Layout_Icon : Layout_List
	{
		protected override void InitMenu(MenuDataItem[] mnuItems, bool renewApp)
		{
			Grid icons = new Grid () {
				Padding = 10, RowSpacing = 15, ColumnSpacing = 10
			};
			for (int i = 0; i < 3; i++)
				icons.ColumnDefinitions.Add (new ColumnDefinition { Width = GridLength.Star });

			var items = MenuRows.GetData (mnuItems);
			for (int i = 0; i < items.Count; i++) {
				MenuRow item = items [i];
				StackLayout icon = new StackLayout () {
					Spacing = 2,
					Children = {
						new Image { Source = item.ImageSource, WidthRequest = 60, HeightRequest = 60, Aspect = Aspect.AspectFit },
						new Label { Text = item.name, FontSize = item.namefontsize, TextColor = item.namefontcolor,
							HorizontalTextAlignment = TextAlignment.Center, IsVisible = GlobalVar.StartUp.menuIconShowText }
					}
				};
				TapGestureRecognizer tap = new TapGestureRecognizer ();
				tap.Tapped += (sender, e) => menuItemTapped (item, renewApp);
				icon.GestureRecognizers.Add (tap);
				icons.Children.Add (icon, i % 3, i / 3);
			}

			Image bgimg = new Image () {
				Source = ImageSource.FromFile (GlobalVar.bgImgFile),
				Aspect = Aspect.Fill
			};
			Content = new Grid () {
				Children = { bgimg, new ScrollView { Content = icons } }
			};
		}
	}
}
