using System;
using Xamarin.Forms;

namespace LoginModule
{
	public class ForgotPasswordPageViewModel : PageViewModelBase
	{
		public ForgotPasswordPageViewModel(ILoginService loginService, string username = null)
		{
			_loginService = loginService;
			_username = username;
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

		protected override void OnPropertyChanged(string propertyName)
		{
			base.OnPropertyChanged(propertyName);
			GetPasswordCommand.ChangeCanExecute();
		}

		bool IsValid
		{
			get { return !String.IsNullOrWhiteSpace(Username); }
		}

		public Command GetPasswordCommand
		{
			get 
			{
				return _getPasswordCommand ?? (_getPasswordCommand = new Command(async (obj) =>
				{
					if (!await DialogService.Instance.ShowAcceptAlertAsync("安全校验", "", "确认", "取消"))
						return;
					IsBusy = true;
					await _loginService.RequestForgottenPasswordAsync(Username);
					IsBusy = false;
				}, (obj) => IsValid && !IsBusy ));
			}
		}

		private string _username;
		private Command _getPasswordCommand;
		private readonly ILoginService _loginService;
	}
}
