/*
 * Shows one tooltip at a time above the tapped item of an ItemsListView, inside the list's
 * RelativeLayout. A tap replaces any current tooltip with a new one bound to the tapped item's
 * Tooltip text. The tooltip removes itself and clears the reference once it reports becoming
 * invisible. Every layout change of the list repositions it while one exists.
 */
using System;
using Xamarin.Forms;

namespace ButtonGroup
{
    public class ItemsListTooltipBehavior : Behavior<ItemsListView>
    {
        private TooltipView _currentTooltipView;
        private ItemsListView _itemsList;
        private View _currentView;

        protected override void OnAttachedTo(ItemsListView bindable)
        {
            base.OnAttachedTo(bindable);
            _itemsList = bindable;
            _itemsList.ItemTapped += Bindable_ItemTapped;
            _itemsList.LayoutChanged += _itemsList_LayoutChanged;
        }

        protected override void OnDetachingFrom(ItemsListView bindable)
        {
            base.OnDetachingFrom(bindable);
            _itemsList.ItemTapped -= Bindable_ItemTapped;
            _itemsList.LayoutChanged -= _itemsList_LayoutChanged;
        }

        private void _itemsList_LayoutChanged(object sender, System.EventArgs e)
        {
            if (_currentTooltipView == null) return;
            DisplayTooltip();
        }

        private void Bindable_ItemTapped(object sender, EventArgs<object> e)
        {
            var item = e.Value;
            var view = _itemsList.GetViewForItem(item);

            if (_currentTooltipView != null)
                _itemsList.RelativeLayout.Children.Remove(_currentTooltipView);

            _currentView = view;

            _currentTooltipView = new TooltipView
            {
                BindingContext = item,
            };
            _currentTooltipView.BecameInvisible += _currentTooltipView_BecameInvisible;
            _currentTooltipView.Bind("Tooltip");
            DisplayTooltip();
            DisplayTooltip();
        }

        private void _currentTooltipView_BecameInvisible(object sender, System.EventArgs e)
        {
            _itemsList.RelativeLayout.Children.Remove(_currentTooltipView);
            _currentTooltipView = null;
        }

        /// <summary>
        /// Removes the tooltip and adds it back with constant constraints taken from the current
        /// sizes, so it has to run again whenever the item or tooltip size changes.
        /// </summary>
        private void DisplayTooltip()
        {
            _itemsList.RelativeLayout.Children.Remove(_currentTooltipView);

            // Example: an item at X 100 with width 80 and a tooltip of width 120 give 100 + 40 -
            // 60 + 5 = 85. That centres the tooltip over the item and shifts it 5 to the right.
            var tooltipX = _currentView.X + (_currentView.Width / 2) - (_currentTooltipView.Width / 2) + 5;

            tooltipX = Math.Max(tooltipX, 2);
            // The right-edge clamp runs last, so it wins when the list is narrower than the
            // tooltip.
            tooltipX = Math.Min(tooltipX, (this._itemsList.Width + 5) - _currentTooltipView.Width);

            // The tooltip's bottom overlaps the item's top by 2.5.
            var tooltipY = _currentView.Y - _currentTooltipView.Height + 2.5;

            _itemsList.RelativeLayout.Children.Add(_currentTooltipView, Constraint.Constant(tooltipX), Constraint.Constant(tooltipY));
        }
    }
}
