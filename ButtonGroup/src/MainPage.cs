/*
 * Builds the page that shows the item group, along with the view model it binds to. The list view
 * takes the page's view model as its binding context and gets its items from Items. It keeps
 * SelectedItem in step both ways, so a tap stores the item in the view model, which then flips
 * IsSelected on the old and new items.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;

namespace ButtonGroup
{
    public class MainPage : ContentPage
    {
        public MainPage(MainPageViewModel viewModel)
        {
            BindingContext = viewModel;
            // Top padding is 70 on iOS and 50 on Android and Windows Phone.
            Padding = new Thickness(left: 10, top: Device.OnPlatform(iOS: 70, Android: 50, WinPhone: 50), right: 10, bottom: 10);

            var itemsListView = new ItemsListView
            {
                BindingContext = BindingContext,
                Behaviors =
                {
                    new ItemsListTooltipBehavior()
                },
                Spacing = 12, 
                ItemTemplate = new DataTemplate(() =>
                {
                    // Each item gets its own ItemView, at least 120 wide and 35 high.
                    return new ItemView {MinimumWidthRequest = 120, HeightRequest = 35 ,Spacing = 12};
                })
            };

            itemsListView.SetBinding(ItemsListView.ItemsSourceProperty, new Binding("Items"));
            // TwoWay lets a tap write the selection into the view model and lets a view-model
            // change flow back to the list.
            itemsListView.SetBinding(ItemsListView.SelectedItemProperty, new Binding("SelectedItem", BindingMode.TwoWay));

            var contentView = new ContentView
            {
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Content = itemsListView
            };
            Content = contentView;

        }
    }

    public class MainPageViewModel : INotifyPropertyChanged
    {
        private IList<ItemViewModel> _items;
        private ItemViewModel _selectedItem;

        public MainPageViewModel()
        {
            var items = new List<Item>
            {
                new Item("М", "國買代所", "#000000"),
                new Item("L", "口治己時", "#227799"),
                new Item("XL", "辦術常"),
                new Item("XXL", "時他負成！"),
                new Item("XxxxXL", "時他負成！", "#773311")
            };

            // Wraps each Item in an ItemViewModel, and items made without a colour keep Color
            // null.
            Items = items.Select(i => new ItemViewModel(i)).ToList();
        }

        public IList<ItemViewModel> Items
        {
            get { return _items; }
            set
            {
                // Reassigning the same list reference raises no change.
                if (_items == value)
                {
                    return;
                }

                _items = value;
                RaisePropertyChanged(nameof(Items));
            }
        }

        public ItemViewModel SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                if (_selectedItem != null)
                {
                    _selectedItem.IsSelected = false;
                }

                if (_selectedItem == value)
                {
                    return;
                }

                // Marks the new item selected after the old one was cleared, so tapping L after M
                // leaves only L selected.
                _selectedItem = value;
                if (value != null)
                {
                    value.IsSelected = true;
                }

                RaisePropertyChanged(nameof(SelectedItem));
            }
        }

        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the name when a caller omits it, but the setters here pass it
        /// explicitly.
        /// </summary>
        public void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
