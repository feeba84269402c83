using Xamarin.Forms;
using ButtonGroup;

namespace LoginModule
{
	public class RegisterPage : ContentPage
	{
		public RegisterPage(RegisterPageViewModel viewModel)
		{
			_viewModel = viewModel;            
			BackgroundColor = Colors.BackgroundGray;
			BindingContext = _viewModel;

			this.Setup(showBorderForProgress:false);

			Title = TallaRia.Extension.t("Register");
			Padding = new Thickness(0, 30);
			Content = new StackLayout {
				Children = { 
					GetEntryView(),
					new ContentView{ Padding = Device.OnPlatform(new Thickness(10, 24, 10, 10), new Thickness(5, 12, 5, 5), new Thickness(10, 24, 10, 10)), Content = NextButton },
					GetBackToLoginView()
				}
			};
		}

		View GetBackToLoginView()
		{
			var label = new Label {
				TextColor = Colors.Gray, 
				Text = TallaRia.Extension.t("Already have account?"),
				FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
				VerticalTextAlignment = TextAlignment.Center
			};
			var button = new CustomButton { 
                VerticalOptions = LayoutOptions.FillAndExpand, 
                Text = TallaRia.Extension.t("Login"), 
                BackgroundColor = Color.Transparent, 
                Padding = new Thickness(0), 
                FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
                TextColor = Colors.Pink, WidthRequest = 50
            };
			button.Clicked += (sender, e) => Navigation.PopAsync();
			var frame = new CustomFrame {
                OutlineColor = Colors.Pink, 
                BackgroundColor = Color.Transparent,
                CornerRadius = 3, BorderWidth = 0.5f, 
                Content = button};
			var horizontalStackLayout = new StackLayout { 
				HeightRequest = 25,
				Orientation = StackOrientation.Horizontal,
				Children = {
					label,
					frame
				}
			};
			return new ContentView { Content = horizontalStackLayout, Padding = new Thickness(0, 0, 10, 0), HorizontalOptions = LayoutOptions.End };
		}

		StackLayout GetEntryView()
		{
			var verificationLabelView = new ContentView
            {
                Padding = new Thickness(10,0,0,0), 
                Content = new Label
				{
					FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)), 
					TextColor = Colors.Gray, 
                    Text = TallaRia.Extension.t("We will SMS OTP to you phone")
				}
			};

			var dictionary = Application.Current.Resources;
			var numberField = new FieldControl { LabelText = TallaRia.Extension.t("Mobile"), Placeholder = TallaRia.Extension.t("Please fill in mobile no."), BackgroundColor = Color.White, HeightRequest = 46, LabelWidth = 55, Keyboard = Keyboard.Telephone, Style = (Style)dictionary[Styles.PhoneStyle] };
			numberField.SetBinding(FieldControl.TextProperty, new Binding("Username", BindingMode.TwoWay));
			numberField.Completed += (sender, e) =>
			{
				NextButton.Click();
			};

			return new StackLayout { 
				Children = {
					verificationLabelView,
					numberField
				}
			};
		}

		CustomButton _nextButton;
		CustomButton NextButton
		{
			get
			{
				if (_nextButton != null)
					return _nextButton;
				var button = new CustomButton { Text = TallaRia.Extension.t("Next") };
				button.SetBinding(Button.CommandProperty, "ConfirmCommand");
				return _nextButton = button;
			}
		}

		readonly RegisterPageViewModel _viewModel;
	}
}
