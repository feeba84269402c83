/*
 * Product detail screen laid out in code: a fixed-height image, then a row with two labels beside
 * an add-to-cart button, then the description. It all sits inside a ScrollView so that long text
 * can scroll. Every view reads from the page's BindingContext, which must provide tt, imgurl,
 * Price, desc and AddToCartCommand; the constructor never sets that context itself. The toolbar
 * cart item pushes a cart page made by the injected factory.
 */
using System;
using Xamarin.Forms;
using Exx.Services;

namespace ShopExample.Items
{
	public class ItemPage : ContentPage
	{
		private readonly Func<CartPage> _cartPageFactory;

		public ItemPage(Func<CartPage> cartPageFactory)
		{
			_cartPageFactory = cartPageFactory;

			this.SetBinding(TitleProperty, "tt");
			
			var cartToolbarItem = new CartToolbarItem();
			cartToolbarItem.Clicked += OnCartClick;
			ToolbarItems.Add(cartToolbarItem);
			
			var grid = new Grid
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(20, 20, 20, 40),
			};
			// Row 0 is fixed at 250 units for the image; rows 1 and 2 size to their content.
			grid.RowDefinitions.Add(new RowDefinition{Height = new GridLength(250)});
			grid.RowDefinitions.Add(new RowDefinition{Height = GridLength.Auto});
			grid.RowDefinitions.Add(new RowDefinition{Height = GridLength.Auto});
			var image = new Image();
            image.SetBinding(Image.SourceProperty, "imgurl");
			// Added without a position, the image lands in row 0, column 0.
			grid.Children.Add(image);
			
			var priceInCartGrid = new Grid{Padding = new Thickness(0, 0, 0, 10)};
            priceInCartGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // The star column takes the labels, and the auto column sizes to the button, so the
            // button keeps its natural width.
            priceInCartGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var titleLabel = new Label
            {
                TextColor = Color.FromHex("#f35e20"),
                FontAttributes = FontAttributes.Bold,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
            };
            titleLabel.SetBinding(Label.TextProperty, "tt");
            var priceLabel = new Label {
				FontAttributes = FontAttributes.Bold,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HorizontalTextAlignment = TextAlignment.Start,
				FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
			};
			priceLabel.SetBinding(Label.TextProperty, "Price");
			// Added without a position, this stack sits in column 0, beside the button.
			priceInCartGrid.Children.Add(new StackLayout
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Orientation = StackOrientation.Vertical,
				Padding = new Thickness(0, 15, 10, 0),
				Children = {titleLabel,priceLabel}
			});
			var addToCartButton = new Button
			{
				Text = "Add to cart",
				VerticalOptions = LayoutOptions.Center,
				FontAttributes = FontAttributes.Bold,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
			};
			// Tapping runs AddToCartCommand from the binding context; while that command reports
			// it cannot execute, Forms disables the button.
			addToCartButton.SetBinding(Button.CommandProperty, "AddToCartCommand");
			priceInCartGrid.Children.Add(addToCartButton, 1, 0);
			grid.Children.Add(priceInCartGrid, 0, 1);
			var productDescLabel = new Label {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))
			};
			productDescLabel.SetBinding(Label.TextProperty, "desc");
			grid.Children.Add(productDescLabel, 0, 2);
			Content = new ScrollView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Content = grid
			};
		}

		private async void OnCartClick(object sender, EventArgs e)
		{
			// Each tap builds a new cart page rather than reusing one.
			var cartPage = _cartPageFactory();
			await Navigation.PushAsync(cartPage);
		}
	}
}
