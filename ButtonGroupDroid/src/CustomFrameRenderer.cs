/*
 * Draws CustomFrame on Android as a plain view whose background is a GradientDrawable carrying the
 * element's fill color, corner radius and border. OnElementChanged builds that drawable and then
 * calls UpdateStroke. Later OutlineColor or BorderWidth changes call UpdateStroke again, which
 * restyles the same drawable in place.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics.Drawables;
using ButtonGroup;
using ButtonGroup.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer (typeof(CustomFrame), typeof(CustomFrameRenderer))]
namespace ButtonGroup.Droid
{
	public class CustomFrameRenderer : ViewRenderer<CustomFrame, Android.Views.View>
	{
		protected override void OnElementChanged (ElementChangedEventArgs<CustomFrame> e)
		{
			base.OnElementChanged (e);

			CustomFrame frame = Element;
			if (frame == null)
				return;
			// The container's own solid background is made transparent so that only the rounded
			// drawable built below is visible.
			ColorDrawable backgroundDrawable = (ColorDrawable) ViewGroup.Background;

			if (backgroundDrawable != null)
				backgroundDrawable.Color = Color.Transparent.ToAndroid();
			
			GradientDrawable gradientBackground = new GradientDrawable();
			gradientBackground.SetColor(Element.BackgroundColor.ToAndroid());
			gradientBackground.SetCornerRadius(frame.CornerRadius);
			Background = gradientBackground;

			UpdateStroke (); // update the stroke based on border width and border color after initial values are set
		}

		void UpdateStroke()
		{
			CustomFrame frame = Element;
			if (frame == null)
				return;

			// BorderWidth is in device-independent units, so it is multiplied by screen density
			// and rounded up to whole pixels; for example, 1 at density 1.5 gives 2.
			int borderWidthInPixels = (int) Math.Ceiling(frame.BorderWidth * Context.Resources.DisplayMetrics.Density);
			((GradientDrawable) Background).SetStroke(borderWidthInPixels, frame.OutlineColor.ToAndroid());
		}

		protected override void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			base.OnElementPropertyChanged (sender, e);

			if (Element == null)
				return;

			// if OutlineColor or BorderWidth properties change, update the stroke
			if (e.PropertyName == "OutlineColor" || e.PropertyName == "BorderWidth") {
				UpdateStroke ();
			}
		}
	}
}
