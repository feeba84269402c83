/*
 * Maps a bool to one of two configurable colours for one-way bindings.
 */
using System;
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ButtonGroup
{
    /// <summary>
    /// This will convert the incoming boolean value to either 
    /// the TrueColor or FalseColor
    /// </summary>
    public class BoolToColorConverter : IValueConverter
    {
        public Color TrueColor { get; set; }
        public Color FalseColor { get; set; }

        public object Convert(object value, Type targetType, object parameter, 
            CultureInfo culture)
        {
            // The value must be a bool, since null or another type makes the cast throw.
            return (bool)value ? TrueColor : FalseColor;
        }

        public object ConvertBack(object value, Type targetType, 
            object parameter, CultureInfo culture)
        {
            // Converting back is unsupported, so bindings that use this must not write to the
            // source.
            throw new NotSupportedException();
        }
    }
}
