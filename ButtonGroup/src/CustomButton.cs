/*
 * A Button with the colours it takes while disabled, and a Click that presses it from code.
 */
using Xamarin.Forms;

namespace ButtonGroup
{
    public class CustomButton : Button
    {
        public static readonly BindableProperty DisabledTextColorProperty = BindableProperty.Create(
            "DisabledTextColor", typeof(Color?), typeof(CustomButton), null);

        public static readonly BindableProperty DisabledBackgroundColorProperty = BindableProperty.Create(
            "DisabledBackgroundColor", typeof(Color?), typeof(CustomButton), null);

        public Color? DisabledTextColor
        {
            get { return (Color?)GetValue(DisabledTextColorProperty); }
            set { SetValue(DisabledTextColorProperty, value); }
        }

        public Color? DisabledBackgroundColor
        {
            get { return (Color?)GetValue(DisabledBackgroundColorProperty); }
            set { SetValue(DisabledBackgroundColorProperty, value); }
        }

        /// <summary>Presses the button as a tap does, when it is enabled.</summary>
        public void Click()
        {
            if (IsEnabled)
                SendClicked();
        }
    }
}
