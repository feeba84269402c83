/*
 * Renders one button of the group as a framed cell. Its label text and outline switch colour with
 * the bound ItemViewModel's IsSelected, and a corner marker shows when selected unless the item
 * has its own colour. When measured, the row width is split among as many equally wide buttons as
 * fit, and each result is cached per width constraint, minimum width, spacing and item count.
 */
using Xamarin.Forms;

namespace ButtonGroup
{
    public class ItemView : CustomFrame
    {
        private static Color RegularBorderColor = Color.FromHex("#D2D2D2");
        private static Color RegularTextColor = Color.FromHex("#222222");
        private static Color SelectedColor = Color.FromHex("#E4287F");

        public static readonly BindableProperty SpacingProperty = BindableProperty.Create("Spacing", typeof(int), typeof(ItemView), 12);

        private readonly Image _marker;

        private readonly RelativeLayout _layout;
        private readonly Label _label;

        public ItemView()
        {
            CornerRadius = 2;

            OutlineColor = RegularBorderColor;

            _label = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = RegularTextColor,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };

            _marker = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.End,
                Source = ImageSource.FromFile("Marker")
            };

            _marker.SetBinding(IsVisibleProperty, "IsSelected");
            _label.SetBinding(Label.TextProperty, "Name");

            _layout = new RelativeLayout();
            _layout.Children.Add(_label,
                Constraint.Constant(0),
                Constraint.Constant(0),
                Constraint.RelativeToParent(p => p.Width),
                Constraint.RelativeToParent(p => p.Height));
            // The marker's top-left corner sits 19 units in from the right and bottom edges, and
            // its own size is left unconstrained.
            _layout.Children.Add(_marker,
                Constraint.RelativeToParent(p => p.Width - 19),
                Constraint.RelativeToParent(p => p.Height - 19));

            Content = _layout;
        }

        /// <summary>
        /// Expects BindingContext to be an ItemViewModel, since the cast and the Color access fail
        /// otherwise. Items with their own colour lose the marker and use that colour for selected
        /// text and outline.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var vm = (ItemViewModel)BindingContext;
            if (vm.Color != null) _layout.Children.Remove(_marker);
            // A view model without a preferred size keeps the sizes the template gave this view.
            if (vm.PrefferedSize != Size.Zero)
            {
                MinimumWidthRequest = vm.PrefferedSize.Width;
                HeightRequest = vm.PrefferedSize.Height;
            }
            BackgroundColor = vm.BackgroundColor ?? Color.Transparent;
            var color = vm.Color ?? SelectedColor;
            _label.SetBinding(Label.TextColorProperty, new Binding("IsSelected", converter: new BoolToColorConverter { TrueColor = color, FalseColor = RegularTextColor }));
            var outlineColor = RegularBorderColor;
            // When unselected, a coloured item's outline is its background colour made opaque,
            // because FromRgb drops the alpha of the 15% tint.
            if (BackgroundColor != Color.Transparent)
                outlineColor = Color.FromRgb(BackgroundColor.R, BackgroundColor.G, BackgroundColor.B);
            SetBinding(OutlineColorProperty, new Binding("IsSelected", converter: new BoolToColorConverter { TrueColor = color, FalseColor = outlineColor }));
        }

        protected override SizeRequest OnSizeRequest(double widthConstraint, double heightConstraint)
        {
            var key = (widthConstraint, MinimumWidthRequest, Spacing, ((WrapLayout)Parent.Parent).Children.Count);
            if (!widthCache.TryGetValue(key, out int newWidthConstraint))
            {
                // Number of items based on the requested size.
                var itemsCount = (int)(widthConstraint / (MinimumWidthRequest + Spacing));

                // Number of items based on the number of displayed items
                var itemCount = key.Item4;

                // The count is capped by the child count of the grandparent WrapLayout, and the
                // cast throws if the grandparent is anything else. It is floored at 1 so the
                // division below never divides by zero.
                itemsCount = System.Math.Min(itemsCount, itemCount);
                itemsCount = System.Math.Max(itemsCount, 1);

                // Example: constraint 360, MinimumWidthRequest 80 and Spacing 12 give 360 / 92 = 3
                // per row. With 5 children that stays 3, so each button gets 360 / 3 - 12 = 108.
                newWidthConstraint = (int)widthConstraint / itemsCount - Spacing;

                widthCache[key] = newWidthConstraint;
            }

            return base.OnSizeRequest(newWidthConstraint, heightConstraint);
        }

        /// <summary>
        /// Static, so one cached width is reused by every ItemView measured with the same
        /// constraint, minimum width, spacing and item count.
        /// </summary>
        static System.Collections.Generic.Dictionary<(double, double, int, int), int> widthCache = new System.Collections.Generic.Dictionary<(double, double, int, int), int>();

        public int Spacing
        {
            get => (int)GetValue(SpacingProperty);
            set => SetValue(SpacingProperty, value);
        }
    }
}
