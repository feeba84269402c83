/*
 * A tooltip view that hides itself when tapped and then raises BecameInvisible. Bind points the
 * label's text at a property of the binding context.
 */
using System;
using Xamarin.Forms;

namespace ButtonGroup
{
    /// <summary>
    /// Shows short white text in a rounded, dark, partly see-through frame that takes up the whole
    /// view, and listens for taps on the whole view. Once tapped, the view stays hidden until
    /// something sets IsVisible again.
    /// </summary>
    public class TooltipView : ContentView
    {
        private Label label;
        public event EventHandler BecameInvisible;

        public TooltipView()
        {
            label = new Label
            {
                TextColor = Color.White,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center
            };

            // FromHex reads eight digits as alpha followed by RGB, so this background is partly
            // transparent.
            Content = new Frame
            {
                BackgroundColor = Color.FromHex("#CC222222"),
                CornerRadius = 4,
                HasShadow = false,
                Padding = new Thickness(8, 4),
                Content = label
            };

            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += TapGesture_Tapped;
            GestureRecognizers.Add(tapGesture);
        }

        private void TapGesture_Tapped(object sender, EventArgs e)
        {
            // Hiding comes first, so BecameInvisible handlers already see IsVisible as false.
            IsVisible = false;
            BecameInvisible?.Invoke(this, EventArgs.Empty);
        }

        public void Bind(string propertyName)
        {
            // The path resolves against the label's BindingContext, which it inherits from this
            // view unless set directly; calling Bind again replaces the earlier text binding.
            label.SetBinding(Label.TextProperty, propertyName);
        }
    }
}
