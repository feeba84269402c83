/*
 * Shows a bound list as tappable views in a wrap layout. Each view is built from ItemTemplate and
 * wrapped in a ContentView that carries the tap recognizer and the item width. Setting ItemsSource
 * rebuilds all views and moves the change subscription to the new list, and later adds, removes
 * and resets are mirrored by index. A tap maps the wrapper's position back to its item, raises
 * ItemTapped and then sets SelectedItem, whose change runs SelectCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Input;
using Xamarin.Forms;

namespace ButtonGroup
{
    public class ItemsListView : ContentView
    {
        /// <summary>
        /// Children are kept in the same order as ItemsSource, and tap handling and GetViewForItem
        /// turn positions into items and back on that rule.
        /// </summary>
        private readonly WrapLayout _wrapLayout;

        public event EventHandler<EventArgs<object>> ItemTapped;

        public RelativeLayout RelativeLayout { get; }

        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(
            "Spacing", typeof(double), typeof(ItemsListView), default(double), BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                var itemsListView = (ItemsListView)bindable;
                // Pushes the new spacing straight into the wrap layout, and the binding set in the
                // constructor carries the same value.
                itemsListView._wrapLayout.Spacing = (double)newValue;
            });

        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }

        /// <summary>
        /// The default of -1 leaves the item width unset. Existing wrappers are updated here, and
        /// wrappers made later take the current value in GetItemView.
        /// </summary>
        public static readonly BindableProperty ItemWidthRequestProperty = BindableProperty.Create(
            "ItemWidthRequest", typeof(double), typeof(ItemsListView), -1d, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                var itemsListView = (ItemsListView)bindable;
                foreach (var child in itemsListView._wrapLayout.Children)
                {
                    child.WidthRequest = (double)newValue;
                }
            });

        public double ItemWidthRequest
        {
            get { return (double)GetValue(ItemWidthRequestProperty); }
            set { SetValue(ItemWidthRequestProperty, value); }
        }

        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(
            "SelectedItem", typeof(object), typeof(ItemsListView), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                var itemsListView = (ItemsListView)bindable;

                // Runs only when the value actually changes, so tapping the item that is already
                // selected does not run SelectCommand again. The command can also refuse through
                // CanExecute.
                if (itemsListView.SelectCommand != null && itemsListView.SelectCommand.CanExecute(newValue))
                {
                    itemsListView.SelectCommand.Execute(newValue);
                }
            });

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
            "ItemsSource", typeof(IList), typeof(ItemsListView), null, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                ((ItemsListView)bindable).ItemsSourceChanged(bindable, (IList)oldValue, (IList)newValue);
            });

        public IList ItemsSource
        {
            get { return (IList)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
            "ItemTemplate", typeof(DataTemplate), typeof(ItemsListView), null, BindingMode.OneWay, null, null);
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public static readonly BindableProperty SelectCommandProperty = BindableProperty.Create(
            "SelectCommand", typeof(ICommand), typeof(ItemsListView), null, BindingMode.OneWay, null, null);
        public ICommand SelectCommand
        {
            get { return (ICommand)GetValue(SelectCommandProperty); }
            set { SetValue(SelectCommandProperty, value); }
        }

        /// <summary>
        /// Rebuilds the views, then moves the change subscription from the old list to the new one.
        /// A list without change notification is shown once and not followed.
        /// </summary>
        private void ItemsSourceChanged(BindableObject bindable, IList oldValue, IList newValue)
        {
            ((ItemsListView)bindable).SetItems();

            var oldCollection = oldValue as INotifyCollectionChanged;
            if (oldCollection != null)
            {
                oldCollection.CollectionChanged -= Observable_CollectionChanged;
            }

            var newCollection = newValue as INotifyCollectionChanged;
            if (newCollection != null)
            {
                newCollection.CollectionChanged += Observable_CollectionChanged;
            }
        }

        private void Observable_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    var newStartingIndex = e.NewStartingIndex;
                    // Only the first new item is turned into a view and inserted at
                    // NewStartingIndex, so inserting at index 1 places the new view second.
                    var newItem = e.NewItems[0];
                    var view = GetItemView(newItem);
                    _wrapLayout.Children.Insert(newStartingIndex, view);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    var oldStartingIndex = e.OldStartingIndex;
                    // Removes one child at the old index, so removing the item at index 2 drops
                    // the third view.
                    _wrapLayout.Children.RemoveAt(oldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset only empties the layout, and Move and Replace fall to default and
                    // change nothing.
                    _wrapLayout.Children.Clear();
                    break;
                default:
                    break;
            }
        }

        protected virtual View GetItemView(object item)
        {
            // ItemTemplate must be set before any items arrive, and a template whose content is
            // not a View yields null.
            var content = ItemTemplate.CreateContent() as View;
            if (content == null)
            {
                return null;
            }

            var itemWrapView = new ContentView
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = content,
                WidthRequest = ItemWidthRequest
            };

            // The recognizer sits on the wrapper, which is the direct wrap-layout child whose
            // index TapGesture_Tapped looks up.
            itemWrapView.OnTap(TapGesture_Tapped);
            // The binding context goes on the template content, so its bindings resolve against
            // the item itself.
            content.BindingContext = item;
            return itemWrapView;
        }

        public View GetViewForItem(object item)
        {
            // The item must be in ItemsSource, and its index there picks the view at the same
            // position.
            var index = ItemsSource.IndexOf(item);
            return _wrapLayout.Children[index];
        }

        private void TapGesture_Tapped(object sender, EventArgs e)
        {
            var view = sender as View;
            var index = _wrapLayout.Children.IndexOf(view);
            object tappedItem = ItemsSource[index];
            // ItemTapped is raised before SelectedItem changes, so handlers still see the previous
            // selection.
            ItemTapped?.Invoke(this, new EventArgs<object>(tappedItem));
            SelectedItem = tappedItem;
        }

        protected virtual void SetItems()
        {
            _wrapLayout.Children.Clear();

            if (ItemsSource == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                _wrapLayout.Children.Add(GetItemView(item));
            }
        }

        public ItemsListView()
        {
            // BindingContext is this control, so the Spacing binding below reads this view's own
            // Spacing property.
            _wrapLayout = new WrapLayout
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                BindingContext = this
            };

            _wrapLayout.SetBinding(WrapLayout.SpacingProperty, "Spacing");

            RelativeLayout = new RelativeLayout
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };


            // Copying the wrap layout's height keeps the outer layout as tall as all the wrapped
            // rows.
            _wrapLayout.LayoutChanged += _wrapLayout_LayoutChanged;
            RelativeLayout.Children.Add(_wrapLayout, xConstraint: Constraint.Constant(0));

            Content = RelativeLayout;
        }

        public void Invalidate()
        {
            InvalidateLayout();
        }

        private void _wrapLayout_LayoutChanged(object sender, EventArgs e)
        {
            RelativeLayout.HeightRequest = _wrapLayout.Height;
        }
    }
}
