/*
 * Lays its children out left to right and wraps them into rows, with Spacing between the items of
 * a row and between the rows. Each child is measured with the full row width, so an ItemView can
 * share that width out among the buttons of its row.
 */
using System;
using Xamarin.Forms;

namespace ButtonGroup
{
    public class WrapLayout : Layout<View>
    {
        public static readonly BindableProperty SpacingProperty = BindableProperty.Create(
            "Spacing", typeof(double), typeof(WrapLayout), 6d, BindingMode.OneWay, null, (bindable, oldValue, newValue) =>
            {
                ((WrapLayout)bindable).InvalidateLayout();
            });

        public double Spacing
        {
            get { return (double)GetValue(SpacingProperty); }
            set { SetValue(SpacingProperty, value); }
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var size = Arrange(widthConstraint, null);
            return new SizeRequest(size);
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            Arrange(width, (child, bounds) => LayoutChildIntoBoundingRegion(child, new Rectangle(x + bounds.X, y + bounds.Y, bounds.Width, bounds.Height)));
        }

        /// <summary>
        /// Places the visible children row by row within the width and returns the size they take.
        /// A child wider than what is left of a row starts the next row.
        /// </summary>
        private Size Arrange(double width, Action<View, Rectangle> place)
        {
            double rowX = 0, rowY = 0, rowHeight = 0, usedWidth = 0;

            foreach (var child in Children)
            {
                if (!child.IsVisible)
                    continue;

                var request = child.Measure(width, double.PositiveInfinity).Request;

                if (rowX > 0 && rowX + request.Width > width)
                {
                    rowY += rowHeight + Spacing;
                    rowX = 0;
                    rowHeight = 0;
                }

                place?.Invoke(child, new Rectangle(rowX, rowY, request.Width, request.Height));
                usedWidth = Math.Max(usedWidth, rowX + request.Width);
                rowX += request.Width + Spacing;
                rowHeight = Math.Max(rowHeight, request.Height);
            }

            return new Size(usedWidth, rowY + rowHeight);
        }
    }
}
