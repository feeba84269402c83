/*
 * Moves TooltipView's native view, an empty Android view, from its parent into the window's root
 * view during layout. The view keeps its window position and size there, so it draws above other
 * content.
 */
using ButtonGroup;
using ButtonGroup.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content;
using Android.Views;
using Android.Widget;
using Xamarin.Forms.Platform.Android.AppCompat;

[assembly: ExportRenderer(typeof(TooltipView), typeof(TooltipViewRenderer))]

namespace ButtonGroup.Droid
{
	public class TooltipViewRenderer : Xamarin.Forms.Platform.Android.AppCompat.ViewRenderer<TooltipView, global::Android.Views.View>
    {
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            var rootView = (this.ViewGroup.RootView as ViewGroup);
            // Adding the view to the root view triggers another layout pass, and this check stops
            // the move from repeating.
            if (this.ViewGroup.Parent == rootView)
                return;

            // Window coordinates are read before the view is detached, while it still has a
            // position.
            int[] viewLocation = new int[2];
            ViewGroup.GetLocationInWindow(viewLocation);
            (ViewGroup.Parent as ViewGroup).RemoveView(ViewGroup);
            // The coordinates are applied after the view is reattached. Keeping it invisible until
            // then avoids a visible flash at the root view's origin.
            ViewGroup.Post(()=> 
            {
                ViewGroup.SetX(viewLocation[0]);
    			ViewGroup.SetY(viewLocation[1]);
                ViewGroup.Visibility = ViewStates.Visible;
            });
            ViewGroup.Visibility = ViewStates.Invisible;
            rootView.AddView(this.ViewGroup, new LinearLayout.LayoutParams(r-l, b-t));
        }

        protected override global::Android.Views.View CreateNativeControl()
        {
            return new Android.Views.View(Context);
        }
    }
}
