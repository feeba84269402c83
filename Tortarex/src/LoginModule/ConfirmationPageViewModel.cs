using System;
using System.ComponentModel;
using Xamarin.Forms;

namespace LoginModule
{
	public class ConfirmationPageViewModel : PageViewModelBase
	{
		public ConfirmationPageViewModel(ILoginService loginService, string username)
		{
			_loginService = loginService;
			_loginService.PropertyChanged += (object sender, PropertyChangedEventArgs e) =>
			{
				if (e.PropertyName == "VerificationCodeCountdown")
				{
					RaisePropertyChanged("IsAnotherCodeEnabled");
					RaisePropertyChanged("Countdown");
					AnotherCodeCommand.ChangeCanExecute();
				}
			};
			_username = username;
			AnotherCodeCommand.Execute(null);
		}

		public string Username
		{
			get { return _username; }
			set
			{
				if (_username == value)
					return;
				_username = value;
				RaisePropertyChanged("Username");
			}
		}
		public string Label {
			get
			{
				return "验证短信已发送至" + Username;
			}
		}

		public string Code
		{
			get { return _code; }
			set
			{
				if (_code == value)
					return;
				_code = value;
				RaisePropertyChanged("Code");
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

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			ConfirmCommand.ChangeCanExecute();
		}

		bool IsValid
		{
			get { return !String.IsNullOrWhiteSpace(Code) && !String.IsNullOrWhiteSpace(Password); }
		}

		public Command ConfirmCommand
		{
			get 
			{
				return _confirmCommand ?? (_confirmCommand = new Command(async() =>
				{
					IsBusy = true;
					var isSucceed = await _loginService.RegisterAsync(Username, Code, Password);
					IsBusy = false;
					if (isSucceed)
						Navigation.PopToRootAsync();
				}, () => IsValid && !IsBusy));
			}
		}

		public int Countdown
		{
			get { return _loginService.VerificationCodeCountdown; }
		}

		public bool IsAnotherCodeEnabled
		{
			get { return _loginService.VerificationCodeCountdown == 0; }
		}

		public Command AnotherCodeCommand
		{
			get 
			{
				return _anotherCodeCommand ?? (_anotherCodeCommand = new Command(async (obj) => 
				{
					await _loginService.GetVerificationCodeAsync(Username);
				}, (obj) =>  IsAnotherCodeEnabled && !IsBusy));
			}
		}

		string _username, _code, _password;
		Command _confirmCommand;
		Command _anotherCodeCommand;
		readonly ILoginService _loginService;
	}
}
