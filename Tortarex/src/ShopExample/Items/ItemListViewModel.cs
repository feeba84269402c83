/*
 * Drives a paged, searchable, refreshable list of item view models for a bound page. Each of the
 * three commands calls the injected item service and passes the returned lstm to AddItems.
 * AddItems stores it as MainData, raises change notices for the header properties read from it,
 * and appends one ItemViewModel per entry in its itms. SetUrl must be called before Init, which
 * copies the stored URL and post values into the service and then runs RefreshCommand. Cart is
 * taken from the order service once, in the constructor.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using MyToolkit.Command;
using Tortarex;

namespace ShopExample.Items
{
	public class ItemListViewModel : INotifyPropertyChanged
	{
		//Field ItemList collection using binded in XAML file
		ObservableCollection<ItemViewModel> _items = new ObservableCollection<ItemViewModel>();
		private AsyncCommand _loadNextItemsCommand;
        private AsyncCommand<string> _searchItemsCommand;
        private AsyncCommand _refreshCommand;
        private bool _isLoading;
        private bool _isRefreshing;
        private lstm m_mainData = new lstm();

		private readonly IItemService _itemService;
        private readonly IJSonService _jsonService;
        private readonly Func<ItemViewModel> _itemViewModelFactory;

        private string _url;
        private string _postKey;
        private string _postData;

		public AsyncCommand LoadNextItemsCommand
        {
            get
            {
                // Built on first read and then cached, so every binding shares one command. It may
                // run only while the service reports HasMoreItems, and each run adds the next page
                // after the items already shown.
                return _loadNextItemsCommand ?? (_loadNextItemsCommand = new AsyncCommand(
                    async () =>
                    {
                        IsLoading = true;
						var mainData = await _itemService.LoadNextItemsAsync();
						AddItems(mainData);
                        IsLoading = false;
                    }, () => (_itemService.HasMoreItems)));

            }
        }

        public AsyncCommand<string> SearchItemsCommand
        {
            get
            {
                // The shown items are cleared before the search is awaited, so the results replace
                // the list rather than join it.
                return _searchItemsCommand ?? (_searchItemsCommand = new AsyncCommand<string>(
                    async (text) =>
                    {
                        IsLoading = true;
                        this.Items.Clear();
						var mainData = await _itemService.SearchItemsAsync(text);
						AddItems(mainData);
                        IsLoading = false;
                    }));
            }
        }

        public AsyncCommand RefreshCommand
        {
            get
            {
                // The list is cleared and the pull-to-refresh flag dropped before the reload is
                // awaited. The refresh spinner stops at once, while IsLoading stays true until the
                // items arrive.
                return _refreshCommand ?? (_refreshCommand = new AsyncCommand(
                    async () =>
                    {
                        IsLoading = true;
                        this.Items.Clear();
                        IsRefreshing = false;
						var mainData = await _itemService.ReloadItemsAsync();
						AddItems(mainData);
                        IsLoading = false;
                    }));
            }
        }
        //End Field ItemList

        public ObservableCollection<ItemViewModel> Items
        {
            get
            {
                return _items;
            }
            // Private, so only AddItems swaps in a whole new collection; the change notice makes
            // bindings read the new instance.
            private set
            {
                _items = value;
                RaisePropertyChanged();
            }
        }

       public bool IsLoading
        {
            get
            {
                return _isLoading;
            }
            set
            {
                // An equal value returns early, so no change notice fires when nothing moved.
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

		public lstm MainData
        {
            get
            {
                return m_mainData;
            }
			set
            {
				m_mainData = value;
            }
        }

		public string Title
		{
			get
			{
				// Read from whichever lstm AddItems stored last; before any load it comes from the
				// lstm created with the field.
				return m_mainData.tt;
			}
		}

		public string sph	//search place holder
		{
			get
			{
				return MainData.sph;
			}
		}

		public bool hur		//has uneven rows
		{
			get
			{
				return MainData.hur;
			}
		}

		public int rh		//row height
		{
			get
			{
				return MainData.rh;
			}
		}

		public bool ons		//search on
		{
			get
			{
				return MainData.ons;
			}
		}

        public Cart Cart { get; }

		// Function to add list of item to list
		private void AddItems(lstm mainData)
		{
			// A null page leaves both MainData and the list untouched.
			if (mainData == null)
                return;

            MainData = mainData;
            // These read-only properties forward to MainData, so they need explicit notices by
            // name once it is replaced.
            RaisePropertyChanged("Title");
			RaisePropertyChanged("sph");	//search place holder
			RaisePropertyChanged("hur");	//has uneven rows
			RaisePropertyChanged("rh");		//row height
			RaisePropertyChanged("ons");	//search on


			var viewModels = mainData.itms.Select(i => {
				var vm = _itemViewModelFactory();
				vm.Init(i);
				return vm;
			}).ToList();
			
			// A copy of the current items gets the new ones appended and then replaces Items
			// through its setter, so the view sees one property change instead of one collection
			// event per item. For example, 20 shown plus a page of 10 gives a new collection of
			// 30.
			var collectionCopy = new ObservableCollection<ItemViewModel>(Items);
			foreach(var vm in viewModels)
				collectionCopy.Add(vm);

			Items = collectionCopy;
		}
		// End Function to add list of item to list

		public ItemListViewModel(Func<ItemViewModel> itemViewModelFactory, IItemService itemService, IOrderService orderService)
		{
			_itemService = itemService;
	        _itemViewModelFactory = itemViewModelFactory;
            Cart = orderService.Cart;
		}

        public async void SetUrl(string url, string postKey, string postData)
        {
            _url = url;
            _postKey = postKey;
            _postData = postData;
        }

		public async void Init()
        {
            // Without a URL the service has no first page to load, so Init throws instead of
            // refreshing.
            if (_url == null)
            {
                throw new ArgumentException("Set Url first");
            }
			_itemService.FirstPageUrl = _url;
            _itemService.PostKey = _postKey;
            _itemService.PostData = _postData;
			// The first load goes through the refresh command, which clears the list and loads
			// from the first page.
			RefreshCommand.TryExecute();
        }

		// Section Set Binding Function: Start
        public event PropertyChangedEventHandler PropertyChanged;

		public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the handler to a local keeps a subscriber removed between the null check and
            // the call from causing a null reference.
            var temp = PropertyChanged;
            if (temp != null)
                    temp(this, new PropertyChangedEventArgs(propertyName));
		}

		// Section Set Binding Function: End
	}
}
