/*
 * A Frame with bindable BorderWidth (default 1) and CornerRadius (default 4) values, which this
 * class only stores and does not draw.
 */
using Xamarin.Forms;

namespace ButtonGroup
{
    public class CustomFrame : Frame
    {
        public static readonly BindableProperty BorderWidthProperty = BindableProperty.Create(
            "BorderWidth", typeof(float), typeof(CustomFrame), 1f);

        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.Create(
            "CornerRadius", typeof(int), typeof(CustomFrame), 4);

        public float BorderWidth
        {
            get { return (float)GetValue(BorderWidthProperty); }
            set { SetValue(BorderWidthProperty, value); }
        }

        public int CornerRadius
        {
            get { return (int)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// Zero padding and no shadow let the content fill the frame to its edges.
        /// </summary>
        public CustomFrame()
        {
            Padding = 0;
            HasShadow = false;
        }
    }
}
