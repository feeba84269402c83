/*
 * Drives the sign-up screen. Changes to Username and IsBusy refresh ConfirmCommand's can-execute
 * state, so the button is enabled only for a non-blank number while no request is running.
 * Confirming asks the shared login service for a verification code, then may open password
 * recovery or the confirmation page. Navigation must be assigned before the command runs.
 */
using System;
using Xamarin.Forms;
using Tortarex;

namespace LoginModule {
public class RegisterPageViewModel : PageViewModelBase
{
	readonly ILoginService _loginService;

	public RegisterPageViewModel(ILoginService loginService, string username)
	{
		_loginService = loginService;
		_username = username;
	}

	string _username;

	public string Username {
		get {
			return _username;
		}
		set {
			if (_username == value) {
				return;
			}
			_username = value;
			RaisePropertyChanged ("Username");
		}
	}

	protected override void OnPropertyChanged (string propertyName)
	{
		base.OnPropertyChanged (propertyName);
		// This runs for every property, IsBusy included, which disables the command for the length
		// of the request.
		ConfirmCommand.ChangeCanExecute ();
	}

	bool IsValid {
		get { return !string.IsNullOrWhiteSpace (Username); }
	}

	public ConfirmationPageViewModel ConfirmationPageViewModel {
		get {
			return ViewModelLocator.Instance.GetConfirmationPageViewModel (Username);
		}
	}

	Command _confirmCommand;

	public Command ConfirmCommand {
		get {
			return _confirmCommand ?? (_confirmCommand = new Command (async obj => {
				IsBusy = true;
				var result = await _loginService.GetVerificationCodeAsync (Username);
				IsBusy = false;

					// A refusal with NumberAlreadyExists shows an alert that offers recovery, and
					// recovery opens only if the user accepts. Any other refusal does nothing (its
					// error was shown). Status 1, or null while the last code is still valid, opens
					// the confirmation page.
					if (result!=null && result.status != 1)
					{
							if (result.ErrCode== Tortarex.LoginService.ErrCode.NumberAlreadyExists){
								if (await DialogService.Instance.ShowAcceptAlertAsync("手机号已被注册，您可尝试找回密码","","找回密码","取消")){
								
								var forgotPasswordPage = new ForgotPasswordPage(ViewModelLocator.Instance.GetForgotPasswordPageViewModel(Username));
								await Navigation.PushAsync (forgotPasswordPage);
								}
						}
					} else         {
						var confirmationPage = new ConfirmationPage(ViewModelLocator.Instance.GetConfirmationPageViewModel(Username));
						 Navigation.PushAsync (confirmationPage);
				}
			}, obj => IsValid && !IsBusy));
		}
	}
}
}
