/*
 * A single Instance, created by the static constructor, hands out view models that all share one
 * LoginService. Every Get call builds a fresh view model, so between pages state is kept only in
 * that shared service.
 */
using Xamarin.Forms;

namespace LoginModule {
public class ViewModelLocator
{
	public static ViewModelLocator Instance;
	readonly ILoginService _loginService;

	static ViewModelLocator()
	{
		Instance = new ViewModelLocator ();
	}

	private ViewModelLocator ()
	{
		_loginService = new LoginService ();
	}

	public LoginPageViewModel GetLoginPageViewModel()
	{
		return new LoginPageViewModel (_loginService);
	}

	public ForgotPasswordPageViewModel GetForgotPasswordPageViewModel(string username = null)
	{
		return new ForgotPasswordPageViewModel (_loginService, username);
	}

	public RegisterPageViewModel GetRegisterPageViewModel(string username)
	{
		return new RegisterPageViewModel (_loginService, username);
	}

	public ConfirmationPageViewModel GetConfirmationPageViewModel(string username)
	{
		return new ConfirmationPageViewModel (_loginService, username);
	}
}
}
