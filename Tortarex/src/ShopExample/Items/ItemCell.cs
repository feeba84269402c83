/*
 * Builds a list row in code: an image in a 50-unit column sits beside a bold orange label above a
 * smaller text label, and all three are filled from bindings on the row's data.
 */
using Xamarin.Forms;
using Tortarex;
namespace ShopExample.Items
{
	public class ItemCell : ViewCell
	{
		public Grid Grid { get;  set; }
		public ItemCell()
		{
			Grid = new Grid{Padding = new Thickness(15, 20)};
			// The two rows are 60 and 20 units high; every child goes into the first row, so the
			// second only adds space below it.
			Grid.RowDefinitions.Add(new RowDefinition{Height = 60});
			Grid.RowDefinitions.Add(new RowDefinition{Height = 20});
			Grid.ColumnDefinitions.Add(new ColumnDefinition{Width = 50});
			Grid.ColumnDefinitions.Add(new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            var image = new Image { VerticalOptions = LayoutOptions.Start };
            image.SetBinding(Image.SourceProperty,"imgurl");
			// The padded ContentView moves the image 7 units down from the top of its cell.
			Grid.Children.Add(new ContentView{Content = image, Padding = new Thickness(0, 7, 0, 0)},0,0);
			var titleLabel = new Label
			{
				HeightRequest =24,
				TextColor = Color.FromHex("#f35e20"),
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
			};
            titleLabel.SetBinding(Label.TextProperty, "tt");
			var descLabel = new Label
			{
				HeightRequest =37,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
			};
            descLabel.SetBinding(Label.TextProperty, "desc");
			Grid.Children.Add(new StackLayout {Orientation = StackOrientation.Vertical, Children = {titleLabel, descLabel}},1,0);
			View = Grid;
		}
	}
}
