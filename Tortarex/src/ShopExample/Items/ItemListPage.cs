/*
 * Product list screen: a search bar runs the view model's search command, and a pull-to-refresh
 * list asks for further rows as it scrolls, with a loading footer below it. All of it is bound to
 * an ItemListViewModel. The view model's Init runs once, on first appearance, not in the
 * constructor. Choosing a row passes the row's urlComm to the inherited link handler.
 */
using System;
using Xamarin.Forms;
using System.Net.Http;
using Tortarex;
using Exx.Services;
using Exx.Services.CustomControls;

namespace ShopExample.Items
{
	public class ItemListPage : page_UrlComm
	{
		private readonly ItemListViewModel _viewModel;
		private readonly Func<ItemPage> _itemPageFactory;
		private readonly Func<CartPage> _cartPageFactory;
		private readonly ListView _listView;
		private bool _initialized;

		public ItemListPage(Func<ItemPage> itemPageFactory, Func<CartPage> cartPageFactory, ItemListViewModel viewModel)
		{
			_cartPageFactory = cartPageFactory;
			_itemPageFactory = itemPageFactory;
			_viewModel = viewModel;
			BindingContext = _viewModel;

			this.SetBinding(TitleProperty, "Title");
            var search = new AutocompletionBar() { Delay = 1 };
            search.SetBinding(SearchBar.PlaceholderProperty, "sph");
            search.SetBinding(AutocompletionBar.AutocompletionCommandProperty,"SearchItemsCommand");

            footerContent = new StackLayout
			{
				HeightRequest = 100,
				Orientation = StackOrientation.Horizontal,
				HorizontalOptions = LayoutOptions.Center,
                BindingContext=viewModel,
				Children =
				{
					new ActivityIndicator {IsVisible = true, IsRunning = true},
					new Label {HorizontalTextAlignment = TextAlignment.Center, Text = "Loading...", VerticalTextAlignment = TextAlignment.Center, FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label))}
				}
			};
            var footer = new ContentView { Content = footerContent };
            // The footer's spinner and text show only while the view model reports IsLoading.
            footerContent.SetBinding(IsVisibleProperty, "IsLoading");

            var listView = new Exx.Services.CustomControls.InfiniteListView(ListViewCachingStrategy.RetainElement)
			{
				IsPullToRefreshEnabled = true,
                FloatingHeader = search,
                ItemTemplate = new DataTemplate(typeof(itmView)),
                SeparatorVisibility = SeparatorVisibility.None,
                Footer = footer
            };
            listView.SetBinding(IsVisibleProperty, "ons");
            listView.SetBinding(ListView.RowHeightProperty, "rh");
            listView.SetBinding(ListView.HasUnevenRowsProperty, "hur");
			listView.SetBinding(ListView.ItemsSourceProperty, "Items");
			// Paging goes through LoadNextItemsCommand, which InfiniteListView runs;
			// pull-to-refresh runs RefreshCommand and shows IsRefreshing.
			listView.SetBinding(InfiniteListView.LoadMoreCommandProperty, "LoadNextItemsCommand");
			listView.SetBinding(ListView.IsRefreshingProperty, "IsRefreshing");
			listView.SetBinding(ListView.RefreshCommandProperty, "RefreshCommand");
			listView.ItemSelected += OnItemSelected;
            _listView = listView;

            var root = new StackLayout {VerticalOptions = LayoutOptions.FillAndExpand, Spacing = 5,
                Children =
                {search,
                    listView
                }
            };

            Content = root;

		}

        public void SetUrl(string url, string postKey, string postData)
        {
            this._viewModel.SetUrl(url, postKey, postData);
        }

        private StackLayout footerContent;

        protected override void OnAppearing()
		{
            base.OnAppearing();
			// The flag makes Init run once only, even when the page appears again, for example
			// after a pushed page is popped.
			if (!_initialized)
			{
                _viewModel.Init();
				_initialized = true;
			}
			// Clearing the selection lets the same row be chosen again, since ItemSelected fires
			// only when the selection changes.
			_listView.SelectedItem = null;
		}

		private async void OnItemSelected(object sender, SelectedItemChangedEventArgs e)
		{
            var item = e.SelectedItem as ItemViewModel;
            if (item != null)
            {
                // Device.OnPlatform runs only the Android action here, which drops the highlight
                // at once; on other platforms the row stays highlighted until OnAppearing clears
                // it.
                Device.OnPlatform(null, () => { _listView.SelectedItem = null; }, null);

                if (string.IsNullOrWhiteSpace(item.urlComm))
                {
                    var itemPage = _itemPageFactory();
                    itemPage.BindingContext = item;
                    await Navigation.PushAsync(itemPage);
                    return;
                }
                
                // A NewPage navigation event carrying item.urlComm is passed to the inherited link
                // handler, as though a web view had navigated to that URL.
                page_UrlComm_LinkClicked(null, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, item.urlComm));
            }
		}
		private async void OnCartClick(object sender, EventArgs e)
		{
			// The factory builds a fresh cart page on every tap.
			var cartPage = _cartPageFactory();
			await Navigation.PushAsync(cartPage);
		}
	}
}
