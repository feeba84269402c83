/*
 * Builds the registration step where the user enters the SMS code and a password, bound to a
 * ConfirmationPageViewModel. The code field sits beside a countdown panel that shows the seconds
 * left until resending is allowed. When resending is allowed, the panel swaps to a resend button,
 * and the view model's IsAnotherCodeEnabled flag drives that swap. Pressing return in the code
 * field moves to the password field. Pressing return there clicks the register button, whose
 * command is ConfirmCommand.
 */
using TallaRia;
using Xamarin.Forms;
using ButtonGroup;
using Xamarin.Forms.PlatformConfiguration;

namespace LoginModule
{
    public class ConfirmationPage : ContentPage
    {
        private readonly ConfirmationPageViewModel _viewModel;

        /// <summary>
        /// Assigned in GetButton, which runs after GetEntryView; the password field's Completed
        /// handler reads it only later, when the user presses return, so it is set by then.
        /// </summary>
        private CustomButton _completeButton;

        public ConfirmationPage(ConfirmationPageViewModel viewModel)
        {
            _viewModel = viewModel;

            BackgroundColor = Colors.BackgroundGray;
            // The binding context must be set before Setup, which reads it as a PageViewModelBase
            // and does nothing otherwise.
            BindingContext = _viewModel;

            this.Setup();

            Title = "Set password".t();

            Padding = new Thickness(0, 30);

            Content = new StackLayout {
                Children = {
                    GetEntryView(),
                    GetButton(),
                    GetLabelView()
                }
            };
        }

        /// <summary>
        /// Returns the 120-wide white panel that shares a row with the code field.
        /// </summary>
        private View CountdownStack()
        {
            var countdownLabel = new Label {
                Text = "54",
                WidthRequest = 20,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.End,
                TextColor = Color.Gray,
                VerticalTextAlignment = TextAlignment.Center
            };
            countdownLabel.SetBinding(Label.TextProperty, "Countdown");
            // The countdown number and its suffix label share this inverse binding, so they show
            // only while IsAnotherCodeEnabled is false; the resend button binds to the same flag
            // directly, so exactly one of the two states is visible.
            countdownLabel.SetBinding(IsVisibleProperty,
                new Binding("IsAnotherCodeEnabled", 
                converter: new InverseBoolConverter()));

            var label = new Label {
                Text = "sec. Resend".t(),
                TextColor = Color.Gray,
                VerticalOptions = LayoutOptions.FillAndExpand,
                VerticalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(IsVisibleProperty,
                new Binding("IsAnotherCodeEnabled",
                converter: new InverseBoolConverter()));

            var anotherButton = new CustomButton {
                Text = "Resend Auth Code".t(),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                TextColor = Colors.Blue,
                BackgroundColor = Color.Transparent,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button))
            };
            // The resend button runs AnotherCodeCommand; its locally set transparent background
            // and blue text take precedence over the pink implicit CustomButton style.
            anotherButton.SetBinding(Button.CommandProperty, "AnotherCodeCommand");
            anotherButton.SetBinding(IsVisibleProperty, "IsAnotherCodeEnabled");

            return new StackLayout {
                Padding = new Thickness(10, 0, 10, 0),
                WidthRequest = 120,
                BackgroundColor = Color.White,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Orientation = StackOrientation.Horizontal,
                Spacing = 0,
                Children = { countdownLabel, label, anotherButton }
            };
        }

        private StackLayout GetEntryView()
        {
            var labelSms = new Label {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Colors.Gray,
                Text = "验证短信已发送至100 0000 0000",
                IsVisible = false
            };
            labelSms.SetBinding(Label.TextProperty, "Label");

            var codeField = new FieldControl {
                LabelText = "OTP".t(),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Placeholder = "SMS OTP".t(),
                BackgroundColor = Color.White,
                HeightRequest = 46,
                LabelWidth = 65
            };
            // Two-way binding copies what the user types into the view model's Code property.
            codeField.SetBinding(FieldControl.TextProperty, 
                new Binding("Code", BindingMode.TwoWay));

            // The 0.7 spacing leaves a thin strip of the gray page background between the white
            // controls, which works as a divider line.
            var codeRow = new StackLayout {
                Spacing = 0.7,
                Orientation = StackOrientation.Horizontal,
                Children = { codeField, CountdownStack() }
            };

            var passwordField = new FieldControl {
                LabelText = "Password".t(),
                Placeholder = "6-20 Characters Alphanumeric".t(),
                BackgroundColor = Color.White,
                IsPassword = true,
                HeightRequest = 46,
                LabelWidth = 65
            };
            passwordField.SetBinding(FieldControl.TextProperty, 
                new Binding("Password", BindingMode.TwoWay));

            codeField.Completed += (sender, e) => passwordField.FocusOnEntry();

            // Pressing return in the password field clicks the register button, so the form can be
            // submitted from the keyboard.
            passwordField.Completed += (sender, e) => _completeButton.Click();

            return new StackLayout {
                Children = {
                    new ContentView {
                        Padding = new Thickness(10, 0, 0, 0),
                        Content = labelSms
                    },
                    new StackLayout {
                        Spacing = 0.7,
                        Children = { codeRow, passwordField } 
                    }
                }
            };
        }

        private ContentView GetButton()
        {
            _completeButton = new CustomButton { Text = "Register".t() };
            _completeButton.SetBinding(Button.CommandProperty, "ConfirmCommand");

            // Android gets exactly half the padding used on iOS and WinPhone: 5/12/5/5 against
            // 10/24/10/10.
            return new ContentView {
                Padding = Device.OnPlatform(
                    iOS: new Thickness(10, 24, 10, 10), 
                    Android: new Thickness(5, 12, 5, 5),
                    WinPhone: new Thickness(10, 24, 10, 10)),
                Content = _completeButton
            };
        }

        private View GetLabelView()
        {
            var agreeLabel = new Label {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Colors.Gray,
                Text = "注册即视为同意",
                IsVisible = false
            };

            var termsLabel = new Label {
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Colors.Blue,
                Text = "示例商城服务条款",
                IsVisible = false
            };

            return new StackLayout {
                Spacing = 5,
                Padding = new Thickness(10, 0, 0, 0),
                Orientation = StackOrientation.Horizontal,
                Children = { agreeLabel, termsLabel }
            };
        }
    }
}
