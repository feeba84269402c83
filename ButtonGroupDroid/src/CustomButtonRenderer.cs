/*
 * Renders CustomButton on Android through the AppCompat button renderer, removing the state list
 * animator from buttons with a transparent background.
 */
using Android.Animation;
using Android.OS;
using Android.Views;
using ButtonGroup;
using ButtonGroup.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer (typeof (CustomButton), typeof (CustomButtonRenderer))]
namespace ButtonGroup.Droid
{
	public class CustomButtonRenderer: Xamarin.Forms.Platform.Android.AppCompat.ButtonRenderer
	{
		protected override void OnElementChanged (ElementChangedEventArgs<Button> e)
		{
			base.OnElementChanged (e);

			if (Element == null)
			{
				return;
			}

			// StateListAnimator exists only from Lollipop on, hence the version check; nulling it
			// removes the elevation shadow that would otherwise show behind a button with no
			// visible background.
			if (Element.BackgroundColor == Color.Transparent && Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
				Control.StateListAnimator = null;
			}
		}
	}
}
