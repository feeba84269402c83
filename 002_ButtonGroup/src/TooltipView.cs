/*
 * A tooltip view that hides itself when tapped and then raises BecameInvisible. Bind points the
 * label's text at a property of the binding context.
 */
using System;
using Xamarin.Forms;

namespace ButtonGroup
{
    public class TooltipView : ContentView
    {
        private Label label;
        public event EventHandler BecameInvisible;

        private void TapGesture_Tapped(object sender, EventArgs e)
        {
            IsVisible = false;
            BecameInvisible?.Invoke(this, EventArgs.Empty);
        }

        public void Bind(string propertyName)
        {
            label.SetBinding(Label.TextProperty, propertyName);
        }
    }
}
