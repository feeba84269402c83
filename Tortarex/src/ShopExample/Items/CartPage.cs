/*
 * The item list module's cart screen, bound to a CartViewModel: a row for each cart line (its
 * title, its price times quantity and a button that deletes the line) and the total below.
 * CartToolbarItem is the toolbar button that opens it.
 */
using Xamarin.Forms;

namespace ShopExample.Items
{
	public class CartPage : ContentPage
	{
		public CartPage(CartViewModel viewModel)
		{
			BindingContext = viewModel;
			this.SetBinding(TitleProperty, "Title");

			var list = new ListView
			{
				HasUnevenRows = true,
				ItemTemplate = new DataTemplate(() =>
				{
					var title = new Label { FontAttributes = FontAttributes.Bold };
					title.SetBinding(Label.TextProperty, "tt");
					var summa = new Label();
					summa.SetBinding(Label.TextProperty, "SummaStr");
					var delete = new Button { Text = "Delete" };
					delete.SetBinding(Button.CommandProperty, "DeleteCommand");
					return new ViewCell
					{
						View = new StackLayout
						{
							Orientation = StackOrientation.Horizontal,
							Padding = new Thickness(10, 5),
							Children =
							{
								new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Children = { title, summa } },
								delete
							}
						}
					};
				})
			};
			list.SetBinding(ListView.ItemsSourceProperty, "Items");

			var total = new Label { FontAttributes = FontAttributes.Bold, HorizontalOptions = LayoutOptions.End, Margin = new Thickness(10) };
			total.SetBinding(Label.TextProperty, "Summa");

			Content = new StackLayout { Children = { list, total } };
		}
	}

	public class CartToolbarItem : ToolbarItem
	{
		public CartToolbarItem()
		{
			Text = "Cart";
			Icon = "cart_icon";
		}
	}
}
