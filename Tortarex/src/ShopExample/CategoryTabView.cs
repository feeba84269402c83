/*
 * A single category tab: a button plus a thin bar. When horizontal, the button sits over a 2-high
 * underline; when vertical, a 4-wide bar sits to the left of the button. The owning
 * CMSCategoryView fills the plain style fields after construction and toggles Selected. Each
 * change to Selected runs UpdateColors, which picks the selected or normal text color, background,
 * bar color, font size and font attributes.
 */
using System;
using Xamarin.Forms;
using Exx.Services.CustomControls;
using ButtonGroup;
namespace ShopExample
{
    public class CategoryTabView : ContentView
    {
        /// <summary>
        /// The callback runs only when Selected actually changes, so setting the same value again
        /// does not restyle the tab.
        /// </summary>
        public static readonly BindableProperty SelectedProperty = BindableProperty.Create("Selected", typeof(bool), typeof(CategoryTabView), false, BindingMode.OneWay, propertyChanged: (bindable, oldValue, newValue) =>
            ((CategoryTabView)bindable).UpdateColors());
        /// <summary>
        /// Fixed at construction; it decides which layout the constructor builds.
        /// </summary>
        CMSCategoryView.enum_Orientation _TabsOrientation;
        public CustomButton Button { get; }
        readonly BoxView _underline ;

        public CategoryTabView(CMSCategoryView.enum_Orientation tabsOrientation)
        {
            _TabsOrientation = tabsOrientation;

            if (_TabsOrientation == CMSCategoryView.enum_Orientation.Horizontal)
            {
                Button = new CustomButton
                {
                    BindingContext = this,
                    BackgroundColor = Color.Transparent
                };
                _underline = new BoxView
                {
                    BindingContext = this,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.End,
                    HeightRequest = 2
                };
                var stackLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Vertical,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(5, 0, 5, 0),
                    Spacing = 0,
                    Children = { Button, _underline }
                };
                VerticalOptions = LayoutOptions.FillAndExpand;
                this.Content = stackLayout;
            }
            else if (_TabsOrientation == CMSCategoryView.enum_Orientation.Vertical)
            {
                Button= new CustomButton
                {
                    BindingContext = this,
                    BorderRadius = 0,
                    BackgroundColor = BgColor,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                    
                };
                _underline = new BoxView
                {
                    BindingContext = this,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    WidthRequest=4
                };
                var stackLayout = new StackLayout()
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = 0,
                    Spacing = 0,
                    Children = { _underline, Button}
                };
                HorizontalOptions = LayoutOptions.FillAndExpand;
                this.Content = stackLayout;
            }
        }

        /// <summary>
        /// The text is stored on the button itself, so it can be set as soon as the constructor has
        /// created Button.
        /// </summary>
        public String Text
        {
            get { return Button.Text; }
            set { Button.Text = value; }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }
        public bool Selected
        {
            get { return (bool)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }

       Color _textColor;

        /// <summary>
        /// The style fields are read only in UpdateColors, so changes to them show only when
        /// Selected or the binding context next changes.
        /// </summary>
        public double FontSize;
        public FontAttributes FontAttributes;
        public Color SelectedTextColor
        {
            get { return _selectedTextColor; }
            set { _selectedTextColor = value; }
        }
        Color _selectedTextColor;
        public Color SelectedLineColor;
        public Color SelectedBgColor;
        public Color BgColor;
        public Color LineColor;
        public double SelectedFontSize;
        public FontAttributes SelectedFontAttributes;
        /// <summary>
        /// Each line chooses between a selected value and a normal value. For example, with
        /// Selected true, SelectedFontSize 16 and FontSize 14, the button gets 16.
        /// </summary>
        void UpdateColors()
        {

            Button.TextColor = Selected ? SelectedTextColor:TextColor;
            
            Button.BackgroundColor = Selected ? SelectedBgColor : BgColor;
            _underline.BackgroundColor = Selected ? SelectedLineColor : LineColor;
            Button.FontSize = Selected ? SelectedFontSize : FontSize;
            
                Button.FontAttributes = Selected ? SelectedFontAttributes: FontAttributes;
        }

        /// <summary>
        /// Runs whenever the binding context changes and reapplies the text, the button height and
        /// the current styles.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Button.Text = Text;
            // Leaves two units of the requested height for the underline, so a 40-high tab gets a
            // 38-high button.
            Button.HeightRequest = HeightRequest-2;
            UpdateColors();
        }
    }
}
