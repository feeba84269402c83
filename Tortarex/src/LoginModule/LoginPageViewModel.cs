using System;
using Xamarin.Forms;
using ButtonGroup;

namespace LoginModule
{
	public class LoginPageViewModel : PageViewModelBase
	{
		public event EventHandler<EventArgs<string>> UserLoggedIn;

		public LoginPageViewModel(ILoginService loginService)
		{
			_loginService = loginService;
		}

		public ForgotPasswordPageViewModel ForgotPasswordPageViewModel
		{
			get { return ViewModelLocator.Instance.GetForgotPasswordPageViewModel(null); }
		}

		public string Login
		{
			get { return _login; }
			set
			{ 
				if (_login == value)
					return;
				_login = value;
				RaisePropertyChanged("Login");
			}
		}

		public string Password
		{
			get { return _password; }
			set
			{ 
				if (_password == value)
					return;
				_password = value;
				RaisePropertyChanged("Password");
			}
		}

		public RegisterPageViewModel RegisterPageViewModel
		{
			get { return ViewModelLocator.Instance.GetRegisterPageViewModel(Login); }
		}

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			LoginCommand.ChangeCanExecute();
		}

		bool IsValid
		{
			get
			{
				return !String.IsNullOrWhiteSpace(Login) && !String.IsNullOrWhiteSpace(Password);
			}
		}

		public Command LoginCommand
		{
			get 
			{
				return _loginCommand ?? (_loginCommand = new Command(async(obj) =>
				{
					IsBusy = true;
					var userId =  await _loginService.LoginAsync(Login, Password);
					IsBusy = false;
					if (userId != null)
					{
                        UserLoggedIn?.Invoke(this, new EventArgs<string>(userId));
						Navigation.PopModalAsync();
					}
				}, (obj) => IsValid && !IsBusy));
			}
		}

		ILoginService _loginService; 
		string _login;
		string _password;
		Command _loginCommand;
	}
}
