/*
 * A form row: a caption of LabelWidth beside a CustomEntry. Text, placeholder, keyboard, password
 * mode and style go to the entry; its Completed is the row's.
 */
using System;
using Xamarin.Forms;

namespace LoginModule
{
    public class CustomEntry : Entry
    {
    }

    public class FieldControl : ContentView
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            "Text", typeof(string), typeof(FieldControl), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((FieldControl)bindable)._entry.Text = (string)newValue);

        readonly Label _label = new Label { VerticalTextAlignment = TextAlignment.Center };
        readonly CustomEntry _entry = new CustomEntry { HorizontalOptions = LayoutOptions.FillAndExpand };

        public FieldControl()
        {
            _entry.TextChanged += (sender, e) => Text = e.NewTextValue;
            _entry.Completed += (sender, e) => Completed?.Invoke(this, e);
            Padding = new Thickness(10, 0);
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _label, _entry } };
        }

        public event EventHandler Completed;

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string LabelText { get { return _label.Text; } set { _label.Text = value; } }
        public double LabelWidth { get { return _label.WidthRequest; } set { _label.WidthRequest = value; } }
        public string Placeholder { get { return _entry.Placeholder; } set { _entry.Placeholder = value; } }
        public Keyboard Keyboard { get { return _entry.Keyboard; } set { _entry.Keyboard = value; } }
        public bool IsPassword { get { return _entry.IsPassword; } set { _entry.IsPassword = value; } }

        /// <summary>The style of the entry (the styles target CustomEntry).</summary>
        public new Style Style { get { return _entry.Style; } set { _entry.Style = value; } }

        public void FocusOnEntry()
        {
            _entry.Focus();
        }
    }
}
