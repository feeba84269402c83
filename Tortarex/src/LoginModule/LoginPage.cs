using Tortarex.LoginService;
using Xamarin.Forms;
using ButtonGroup;

namespace LoginModule
{
	public class LoginPage : ContentPage
	{
        private string m_Logo;

		public LoginPage(LoginPageViewModel viewModel, string logo, string strLanguage, long AppId, string strTortarexApiUrl, string passw)
		{
			m_Logo = logo;
			GlobalVar.LanguageName = strLanguage;
			GlobalVar.APPID = AppId;
			GlobalVar.vStrTortarexAPIURL = strTortarexApiUrl;
			GlobalVar.enc_Passw = passw;
             
			NavigationPage.SetHasNavigationBar(this, false);
			Title = TallaRia.Extension.t("Login");
			Padding = Device.OnPlatform (new Thickness(0, 20, 0, 0), new Thickness(0), new Thickness(0));
			BackgroundImage = "background_texture";
			_viewModel = viewModel;
			BindingContext = _viewModel;

			this.Setup(showBorderForProgress: true);

			//Layout
			View closeView = GetCloseView();
			_formView = GetFormView();

			AbsoluteLayout.SetLayoutBounds(closeView, new Rectangle(0d, 0d, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			AbsoluteLayout.SetLayoutFlags(_formView, AbsoluteLayoutFlags.SizeProportional);
			AbsoluteLayout.SetLayoutBounds (_formView, new Rectangle(0d, 0d, 1d, 1d));

			var layout = new AbsoluteLayout {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Children = {
					_formView,
					closeView
				}
			};

			Content = layout;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			_viewModel.Password = null;
			Device.OnPlatform(null, () =>
				{
					var layout = (AbsoluteLayout)Content;
					layout.Children.RemoveAt(0);
					layout.Children.Insert(0, _formView);

				}, null);
		}

		View GetCloseView()
		{
			var button = new ImageButton {
				HorizontalOptions = LayoutOptions.Start,
				Source = ImageSource.FromFile("cross"),
				Padding = new Thickness(5)
			};
			button.Clicked += (sender, e) => Navigation.PopModalAsync();
			return button;
		}


		View GetLogoImage()
		{
		    var image = new Image { Source = m_Logo };
			return new ContentView { 
				Padding = new Thickness(0, 0, 0, 43),
				Content = image
			};
		}

		static View NewSeparator()
		{
			return new BoxView { HeightRequest = 0.7f, HorizontalOptions = LayoutOptions.FillAndExpand, BackgroundColor = Colors.BackgroundGray };
		}

		View GetForgotPasswordButton()
		{
			var button = new CustomButton { HorizontalOptions = LayoutOptions.End, TextColor = Colors.Gray, BackgroundColor = Color.Transparent, FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Button)), Text = TallaRia.Extension.t("Forgot password?") };
			button.Clicked += (sender, e) =>
			{
				var page = new ForgotPasswordPage(_viewModel.ForgotPasswordPageViewModel);
				Navigation.PushAsync(page);
			};
			return new ContentView { Content = button, Padding = Device.OnPlatform(new Thickness(0, 0, 10, 0), new Thickness(0, -10, 0, 0), new Thickness(0, 0, 10, 0)) };
		}

		View GetRegisterView()
		{
			var label = new Label { TextColor = Colors.Gray, Text = TallaRia.Extension.t("No account?"), VerticalTextAlignment = TextAlignment.Center};
			var button = new CustomButton 
            { 
                VerticalOptions = LayoutOptions.FillAndExpand, 
                Text = TallaRia.Extension.t("Register"), 
                BackgroundColor = Color.Transparent, 
                Padding = new Thickness(0), 
                TextColor = Colors.Pink, 
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
                WidthRequest = 70
            };
			button.Clicked += (sender, e) => Navigation.PushAsync(new RegisterPage(_viewModel.RegisterPageViewModel));
			var frame = new CustomFrame { OutlineColor = Colors.Pink, CornerRadius = 3, BorderWidth = 0.5f, Content = button};
			var stackLayout = new StackLayout { 
				HeightRequest = 25,
				Orientation = StackOrientation.Horizontal,
				Children = {
					label,
					frame
				}
			};
			return new ContentView { Content = stackLayout, Padding = new Thickness(0, 20, 0, 0), HorizontalOptions = LayoutOptions.Center };
		}

		View _weChatView;
		View WeChatView
		{
			get
			{
				if (_weChatView != null)
					return _weChatView;

				var label = new Label 
				{
					Text = TallaRia.Extension.t("Other login method"),
					BackgroundColor = Color.White,
					TextColor = Colors.LightLightGray,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					WidthRequest = 100,
					FontSize = Device.GetNamedSize(NamedSize.Micro, typeof(Label)),
					IsVisible = false
				};
				var separator = NewSeparator();
				var relative = new RelativeLayout { HorizontalOptions = LayoutOptions.FillAndExpand, HeightRequest = 20 };
				relative.Children.Add(
					separator,
					Constraint.Constant(0),
					Constraint.Constant(10),
					Constraint.RelativeToParent(p => p.Width),
					Constraint.Constant(0.5)
				);
				relative.Children.Add(label,
					Constraint.RelativeToParent( p => p.Width/2 - 50),
					Constraint.Constant(0),
					Constraint.Constant(100),
					Constraint.Constant(20)
				);
				var btn = new ImageButton { HorizontalOptions = LayoutOptions.Center, Source = ImageSource.FromFile("wechat"), IsVisible = false };
				var stackLayout = new StackLayout 
				{ 
					VerticalOptions = LayoutOptions.End,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Spacing = 15,
					Children = { 
						relative,
						btn,
					}
				};
				return _weChatView = new ContentView{
					VerticalOptions = LayoutOptions.FillAndExpand, 
					Padding = new Thickness(0, 10, 0, 30), Content = stackLayout
				};
			}
		}

		CustomButton _loginButton;
		CustomButton LoginButton
		{
			get
			{
				if (_loginButton != null)
					return _loginButton;
				_loginButton = new CustomButton { Text = TallaRia.Extension.t("Login"), DisabledTextColor = Colors.LightGray, DisabledBackgroundColor = null };
				_loginButton.SetBinding(Button.CommandProperty, "LoginCommand");
				return _loginButton;
			}
		}

		View GetFormView()
		{
			var dictionary = Application.Current.Resources;
			var numberField = new FieldControl { HeightRequest = 38, LabelText = TallaRia.Extension.t("Username"), LabelWidth = 70, Placeholder = TallaRia.Extension.t("Mobile no."), Keyboard = Keyboard.Telephone, Style = (Style)dictionary[Styles.PhoneStyle] };
			numberField.SetBinding(FieldControl.TextProperty, new Binding("Login", BindingMode.TwoWay));
			var passwordField = new FieldControl { HeightRequest = 38, LabelWidth = 70, LabelText = TallaRia.Extension.t("Password"), Placeholder = TallaRia.Extension.t("Password to login"), IsPassword = true };
			passwordField.SetBinding(FieldControl.TextProperty, new Binding("Password", BindingMode.TwoWay));
			passwordField.Completed += (sender, e) => LoginButton.Click();
			numberField.Completed += (sender, e) => passwordField.FocusOnEntry();
			var stackLayout = new StackLayout
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Color.White,
				Spacing = 3,
				Children = {
					NewSeparator(),
					numberField,
					NewSeparator(),
					passwordField,
					NewSeparator(),
					new ContentView { Padding = Device.OnPlatform(new Thickness(10, 10, 10, 0), new Thickness(5, 5, 5, 0), new Thickness(10, 10, 10, 0)), Content = LoginButton },
					GetForgotPasswordButton(),
					GetRegisterView(),
					WeChatView,
				}
			};
			var scrollView = new ScrollView
			{
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Content = new StackLayout
				{
					Padding = new Thickness(0, 60, 0, 0),
					VerticalOptions = LayoutOptions.FillAndExpand,
					HorizontalOptions = LayoutOptions.FillAndExpand,
					Children = { GetLogoImage(), stackLayout }
				}
			};
			return scrollView;
		}

		readonly View _formView;
		readonly LoginPageViewModel _viewModel;
	}
}
