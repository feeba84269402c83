/*
 * Drives a paged, searchable, refreshable list of main-page items, chosen by a selected ecTab
 * category. Each command awaits the lvItemService and passes the items of the returned
 * eCommMainPageItem to AddItems, which appends one lvItemViewModel per entry. Setting
 * SelectedCategory points the service at that tab's OnUrlComm and reloads at once. SetUrl followed
 * by Init does the same for a URL given from outside. The service's page URLs and post values are
 * set only through SetUrl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using MyToolkit.Command;
using Tortarex;

namespace ShopExample.Items
{
	public class lvViewModel : INotifyPropertyChanged
    {  
		#region "Define load View Command"
		private AsyncCommand _loadNextItemsCommand;
        private AsyncCommand<string> _searchItemsCommand;
        private AsyncCommand _refreshCommand;
        private bool _isLoading;
        private bool _isRefreshing;

        public AsyncCommand LoadNextItemsCommand
        {
            get
            {
                // Built on first read and then reused. It runs only while the service has more
                // items and adds the next page after the items already shown.
                return _loadNextItemsCommand ?? (_loadNextItemsCommand = new AsyncCommand(
                    async () =>
                    {
                        IsLoading = true;
						Tortarex.eCommMainPageItem mainPageItem = await _itemService.LoadNextItemsAsync();
                        AddItems(mainPageItem.items);
                        IsLoading = false;
                    }, () => (_itemService.HasMoreItems)));

            }
        }

        public AsyncCommand<string> SearchItemsCommand
        {
            get
            {
                // The list is cleared first, so search results replace it instead of being
                // appended.
                return _searchItemsCommand ?? (_searchItemsCommand = new AsyncCommand<string>(
                    async (text) =>
                    {
                        IsLoading = true;
                        this.Items.Clear();
						Tortarex.eCommMainPageItem mainPageItem = await _itemService.SearchItemsAsync(text);
                        AddItems(mainPageItem.items);
                        IsLoading = false;
                    }));
            }
        }

        public AsyncCommand RefreshCommand
        {
            get
            {
                // Clears the list and ends the pull-to-refresh flag before the first page is
                // awaited, leaving IsLoading to show progress.
                return _refreshCommand ?? (_refreshCommand = new AsyncCommand(
                    async () =>
                    {
                        IsLoading = true;
                        this.Items.Clear();
                        IsRefreshing = false;
						Tortarex.eCommMainPageItem mainPageItem = await _itemService.ReloadItemsAsync();
                        AddItems(mainPageItem.items);
                        IsLoading = false;
                    }));
            }
        }
		#endregion "Define load View Command"

		#region "Define ObservableCollectionList"

		//Field ItemList collection using binded in XAML file
		ObservableCollection<lvItemViewModel> _items = new ObservableCollection<lvItemViewModel>();
        public ObservableCollection<lvItemViewModel> Items
        {
            get
            {
                return _items;
            }
            // Only AddItems replaces the collection; the notice tells bindings to read the new
            // instance.
            private set
            {
                _items = value;
                RaisePropertyChanged();
            }
        }
		//End Field ItemList
		#endregion "Define ObservableCollectionList"

		#region Set/Get value

		public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                if (_isLoading == value)
                    return;
                _isLoading = value;
                RaisePropertyChanged();
            }
        }

        public bool IsRefreshing
        {
            get
            {
                return _isRefreshing;
            }
            set
            {
                if (_isRefreshing == value)
                    return;
                _isRefreshing = value;
                RaisePropertyChanged();
            }
        }
		#endregion Set/Get value

		public void AddItems(IEnumerable<Tortarex.eCommMainPageItem> mainPageItems)
        {
			// New view models come from the factory and are appended to a copy of the current
			// items, which then replaces Items in one setter call. For example, 15 shown plus 5
			// fetched gives a new collection of 20.
			var viewModels = mainPageItems.Select(i => {
                var vm = _itemViewModelFactory();
                vm.Init(i);
                return vm;
            }).ToList();
			var collectionCopy = new ObservableCollection<lvItemViewModel>(Items);
            foreach(var vm in viewModels)
                collectionCopy.Add(vm);

            Items = collectionCopy;
        }

		private Tortarex.ecTab _selectedCategory;
		public Tortarex.ecTab SelectedCategory
        {
            get
            {
                return _selectedCategory;
            }
            set
            {
                // Choosing the same tab again does nothing, so it does not start a second reload.
                if (_selectedCategory == value)
                    return;
				_selectedCategory = value;
				// Only the first-page URL comes from the tab. The next-page URL, search URL and
				// post values are all set to empty before the refresh clears the list and loads
				// that page.
				SetUrl(value.OnUrlComm,"","","","");
				RefreshCommand.TryExecute();
                RaisePropertyChanged();
            }
        }
		private readonly lvItemService _itemService;
        private readonly IJSonService _jsonService;
        private readonly Func<lvItemViewModel> _itemViewModelFactory;

        private string _url;
        private string _nextUrl;
        private string _searchUrl;
        private string _postKey;
        private string _postData;

		public lvViewModel(Func<lvItemViewModel> itemViewModelFactory, lvItemService itemService)
        {
            _itemService = itemService;
            _itemViewModelFactory = itemViewModelFactory;
        }

        public async void SetUrl(string url, string nexturl, string searchurl, string postKey, string postData)
        {
			// Stored here for Init's check and pushed straight to the service, so the next command
			// call uses them.
			_url = url;
			_nextUrl = nexturl;
			_searchUrl = searchurl;
			_postKey = postKey;
			_postData = postData;

			_itemService.FirstPageUrl = _url;
			_itemService.NextPageUrl = _nextUrl;
			_itemService.SearchPageUrl = _searchUrl;
			_itemService.PostKey = _postKey;
			_itemService.PostData = _postData;
        }

        public async void Init()
        {
            // Refreshes if either the first-page URL or the search URL was set; with neither, a
            // message is shown and nothing loads.
            if (_url == null && _searchUrl ==null)
            {
				GlobalFunc.DisplayMessage("Sorry!!!", "Set Url first");
				return;
            }
			RefreshCommand.TryExecute();
        }

		#region "Event, Binding action"
		public event PropertyChangedEventHandler PropertyChanged;

		public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The local copy keeps a subscriber removed after the check from causing a null
            // reference.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
		#endregion "Event, Binding action"
	}
}
