/*
 * Holds the display state of one button built from an Item and tells bound views when the
 * selection changes. The other properties are plain and raise no notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ButtonGroup
{
    public class ItemViewModel : INotifyPropertyChanged
    {
        private readonly Item _item;
        private bool _isSelected;
        private bool _hasTooltip;

        public ItemViewModel(Item item)
        {
            _item = item;

            Name = item.Name;
            Tooltip = item.Description;

            // A hex colour also yields a background with the same RGB at 15% opacity. Without one,
            // both stay null and the view falls back to its default colours.
            if (item.Color != null)
            {
                Color = Xamarin.Forms.Color.FromHex(item.Color);
                var c = Color.Value;
                BackgroundColor = Xamarin.Forms.Color.FromRgba(c.R, c.G, c.B, .15);
            }
        }

        public ItemViewModel()
        {
        }

        public string Name { get; set; }

        public object Value { get; set; }

        public string Tooltip { get; set; }

        public Size PrefferedSize { get; set; }

        public Color? Color { get; set; }

        public Color? BackgroundColor { get; set; }

        public bool HasRegularColor => Color == null;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Setting the same value again raises no PropertyChanged.
                if (_isSelected == value) return;
                _isSelected = value;
                RaisePropertyChanged();
            }
        }

        public bool HasTooltip => !string.IsNullOrWhiteSpace(Tooltip);

        #region INotifyPropertyChanged Implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so IsSelected reports itself.
        /// </summary>
        public void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
