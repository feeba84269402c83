/*
 * Builds the password-recovery page: a single mobile-number field and a Next button, bound to a
 * ForgotPasswordPageViewModel's Username and GetPasswordCommand.
 */
using TallaRia;
using Xamarin.Forms;
using ButtonGroup;
using Xamarin.Forms.PlatformConfiguration;

namespace LoginModule
{
    public class ForgotPasswordPage : ContentPage
    {
        private readonly ForgotPasswordPageViewModel _viewModel;

        public ForgotPasswordPage(ForgotPasswordPageViewModel viewModel)
        {
            _viewModel = viewModel;

            BackgroundColor = Colors.BackgroundGray;
            // Set before Setup so that Setup finds the view model and wires up navigation and the
            // busy dialog.
            BindingContext = _viewModel;

            this.Setup();

            Title = "Forgot password".t();

            var resources = Xamarin.Forms.Application.Current.Resources;
            var usernameField = new FieldControl {
                LabelText = "Username".t(),
                Placeholder = "Mobile no.".t(),
                BackgroundColor = Color.White,
                HeightRequest = 46,
                Keyboard = Keyboard.Telephone,
                Style = (Style)resources[Styles.PhoneStyle]
            };
            usernameField.SetBinding(FieldControl.TextProperty,
                new Binding("Username", BindingMode.TwoWay));

            var nextButton = new CustomButton { Text = "Next".t() };
            nextButton.SetBinding(Button.CommandProperty, "GetPasswordCommand");

            // Pressing return in the number field clicks Next, so recovery can start without
            // touching the button.
            usernameField.Completed += (sender, e) => nextButton.Click();

            Padding = new Thickness(0, 14);
            Content = new StackLayout {
                Spacing = 15,
                Children = {
                    usernameField,
                    new ContentView {
                        Padding = Device.OnPlatform(
                            iOS: new Thickness(10), 
                            Android: new Thickness(5), 
                            WinPhone: new Thickness(10)),
                        Content = nextButton
                    }
                }
            };
        }
    }
}
