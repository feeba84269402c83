/*
 * Backs the side menu. Title starts as "..." and is replaced by the loaded settings' Title once
 * the JSON service answers, raising PropertyChanged so that bound views update. Items notifies in
 * the same way when it is assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Exx.Services.CustomControls;

namespace ShopExample
{
    public class MenuPageViewModel:INotifyPropertyChanged
    {
        public string Title
        {
            get { return _title; }
         set
            {
                if (_title == value)
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged("Title");
            }
        }
        public IEnumerable<MenuPageItem> Items
        {
            get { return _items; }
            set
            {
                if (_items == value)
                {
                    return;
                }
                _items = value;
                RaisePropertyChanged("Items");
            }
           
        }

        string _title = "...";
        IEnumerable<MenuPageItem> _items;

        readonly IJSonService _jsonService;
        public MenuPageViewModel(IJSonService jsonService) {
            _jsonService = jsonService;
            // Init is started without being awaited, so the constructor returns while Title still
            // shows the placeholder.
            Init();        
        }

        async void Init() {
            var data = await _jsonService.LoadDataAsync();
            // This takes whatever the service returns, including null. The setter skips the
            // notification if the value equals the current title.
            Title = data.Title;

        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            var changed = PropertyChanged;
            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
