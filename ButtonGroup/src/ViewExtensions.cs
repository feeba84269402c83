/*
 * Attaches tap handlers to views, either to one view or down a whole layout tree.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace ButtonGroup
{
    public static class ViewExtensions
    {
        public static void OnTapRecursively(this View view, Action<object, EventArgs> action)
        {
            view.OnTap(action);

            // Views that are not layouts end the recursion, and layout children are visited depth
            // first.
            var layout = view as ILayoutController;
            if (layout == null)
            {
                return;
            }

            foreach (var child in layout.Children)
            {
                OnTapRecursively((View)child, action);
            }
        }

        public static void OnTap(this View view, Action<object, EventArgs> action)
        {
            var recognizer = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();

            // A view that already has a tap recognizer gets the action on that recognizer, so
            // one recognizer runs every action attached to the view.
            if (recognizer == null)
            {
                recognizer = new TapGestureRecognizer();
                view.GestureRecognizers.Add(recognizer);
            }
            recognizer.Tapped += action.Invoke;
        }
    }
}
