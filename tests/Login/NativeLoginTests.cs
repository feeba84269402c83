using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Stubs;
using Tests.Support;
using Xunit;

namespace Tests.Login
{
	// The native login (LoginModule) of app 139 (LoginType NativeLogin): at start and through the app's pages' links.
	// LoginPage: [1] mobile no. [2] password [3] Login [4] Forgot password? [5] Register [6] close.
	public class NativeLoginTests : IDisposable
	{
		const string Login = "LoginPage \"Login\"", Menu = "Layout_List \"Tortarex Login\"";

		// The app's process ends with the test, and the code countdown task of its login service with it.
		public void Dispose()
		{
			var service = typeof(LoginModule.ViewModelLocator).GetField("_loginService", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(LoginModule.ViewModelLocator.Instance);
			((CancellationTokenSource)typeof(LoginModule.LoginService).GetField("_cts", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service))?.Cancel();
		}

		static Phone SignedIn()
		{
			var phone = App.Install(139, out _);
			phone.Do("type 1 13800000002");
			phone.Do("type 2 native123");
			Assert.Contains(Menu, phone.Do("tap 3"));
			return phone;
		}

		static string NewNumber() => "139" + (DateTime.Now.Ticks / 10000 % 100000000).ToString("D8");

		// The count-th text message the server sent to the number: its code or password.
		static string Sms(string mobile, int count = 1)
		{
			SpinWait.SpinUntil(() => Backend.Console.Count(l => l.StartsWith("SMS to " + mobile + ":")) >= count, 5000);
			return Backend.Console.Where(l => l.StartsWith("SMS to " + mobile + ":")).ElementAt(count - 1).Split(' ').Last();
		}

		static int Countdown(string screen) => int.Parse(Regex.Match(screen, "Label \"(\\d+)\"").Groups[1].Value);

		[Fact]
		public void SignInIsKeptForTheNextStartUnlessItCannotBeRead()
		{
			var phone = SignedIn();
			phone = App.Restart(phone, out var screen);
			Assert.Contains(Menu, screen);

			var saved = System.IO.Path.Combine(DeviceProfile.Current.FilesDir, "139", "appOneTimeGUID.txt");
			System.IO.File.WriteAllText(saved, "not a sign-in");
			using (phone = App.Restart(phone, out screen))
				Assert.Contains(Login, screen);
			Assert.False(System.IO.File.Exists(saved));
		}

		[Fact]
		public void SignInRefusesAnEmptyFieldAndAWrongPassword()
		{
			using var phone = App.Install(139, out var screen);
			Assert.Contains(Login, screen);
			Assert.Contains("CustomButton \"Login\" (disabled)", phone.Do("type 1 13800000002"));

			phone.Do("type 2 wrong");
			screen = phone.Do("tap 3");
			Assert.Contains("dialog: [alert] : Wrong mobile no. or password", screen);
			Assert.Contains("log: progress dialog closed", screen);
			Assert.Contains(Login, phone.Do("answer OK"));
		}

		[Fact]
		public void RegisterANewNumberWithTheSmsCode()
		{
			using var phone = App.Install(139, out _);
			var mobile = NewNumber();
			phone.Do("tap 5");
			phone.Do("type 1 " + mobile);
			Assert.Contains("ConfirmationPage \"Set password\"", phone.Do("tap 2"));
			phone.Do("type 1 " + Sms(mobile));
			phone.Do("type 2 secret1");
			Assert.Contains(Login, phone.Do("tap 3"));

			phone.Do("type 1 " + mobile);
			phone.Do("type 2 secret1");
			Assert.Contains(Menu, phone.Do("tap 3"));
		}

		[Fact]
		public void RegisterOffersTheForgottenPasswordPageForAKnownNumber()
		{
			using var phone = App.Install(139, out _);
			phone.Do("tap 5");
			phone.Do("type 1 13800000002");
			var screen = phone.Do("tap 2");
			Assert.Contains("dialog: [alert] 手机号已被注册，您可尝试找回密码  (answers: 找回密码 | 取消)", screen);
			Assert.Contains("RegisterPage", phone.Do("answer 取消"));

			phone.Do("tap 2");
			screen = phone.Do("answer 找回密码");
			Assert.Contains("ForgotPasswordPage", screen);
			Assert.Contains("CustomEntry \"13800000002\"", screen);
		}

		[Fact]
		public void RegisterRefusesAWrongCodeAndAWrongNumber()
		{
			using var phone = App.Install(139, out _);
			phone.Do("tap 5");
			phone.Do("type 1 12ab");
			Assert.Contains("dialog: [alert] : Please fill in mobile no.", phone.Do("tap 2"));
			Assert.Contains("RegisterPage", phone.Do("answer OK"));

			var mobile = NewNumber();
			phone.Do("type 1 " + mobile);
			phone.Do("tap 2");
			phone.Do("type 1 " + (Sms(mobile) == "111111" ? "222222" : "111111"));
			phone.Do("type 2 secret1");
			var screen = phone.Do("tap 3");
			Assert.Contains("dialog: [alert] : Wrong verification code", screen);
			Assert.Contains("ConfirmationPage", phone.Do("answer OK"));
		}

		[Fact]
		public void CodeCountsDownAMinuteThenResends()
		{
			using var phone = App.Install(139, out _);
			var mobile = NewNumber();
			phone.Do("tap 5");
			phone.Do("type 1 " + mobile);
			var screen = phone.Do("tap 2");
			Assert.Equal(60, Countdown(screen));
			Assert.DoesNotContain("Resend Auth Code", screen);
			var first = Sms(mobile);

			Assert.True(SpinWait.SpinUntil(() => { Thread.Sleep(200); return (screen = phone.Screen()).Contains("Resend Auth Code"); }, 90000));
			Assert.Contains("[2] CustomButton \"Resend Auth Code\"", screen);
			screen = phone.Do("tap 2");
			Assert.NotEqual(first, Sms(mobile, 2));
			Thread.Sleep(3000);
			Assert.InRange(Countdown(phone.Screen()), 55, 59);
		}

		[Fact]
		public void ForgottenPasswordIsSentToAKnownNumberOnly()
		{
			using var phone = App.Install(139, out _);
			phone.Do("tap 4");
			phone.Do("type 1 13912345678");
			phone.Do("tap 2");
			Assert.Contains("dialog: [alert] : This mobile no. is not registered", phone.Do("answer 确认"));
			phone.Do("answer OK");

			phone.Do("type 1 13800000003");
			Assert.Contains("dialog: [alert] 安全校验  (answers: 确认 | 取消)", phone.Do("tap 2"));
			phone.Do("answer 确认");
			var password = Sms("13800000003");
			Assert.Contains(Login, phone.Do("back"));
			phone.Do("type 1 13800000003");
			phone.Do("type 2 " + password);
			Assert.Contains(Menu, phone.Do("tap 3"));
		}

		// The list layout's own logout row only ends the session. The About page (row 1) links to the
		// menu's items as the app's pages do: mbzmod:112 logout, mbzmod:118 a login-required page.
		static Phone SignedOut()
		{
			var phone = SignedIn();
			Assert.Contains("dialog: [alert] Logout: Logout successful", phone.Do("pick 12"));
			phone.Do("answer OK");
			return phone;
		}

		[Fact]
		public void CloseButtonLeavesTheLoginWithoutASession()
		{
			using var phone = SignedOut();
			phone.Do("pick 1");
			Assert.Contains(Login, phone.Do("link 1 mbzmod:118"));
			Assert.Contains("page_WebView \"About us\"", phone.Do("tap 6"));
			Assert.Contains(Login, phone.Do("link 1 mbzmod:118"));
		}

		[Fact]
		public void LogoutLinkBringsTheLoginBackAndForgetsTheSession()
		{
			var phone = SignedIn();
			phone.Do("pick 1");
			var screen = phone.Do("link 1 mbzmod:112");
			Assert.Contains(Login, screen);
			Assert.Contains("modal 1", screen);

			using (phone = App.Restart(phone, out screen))
				Assert.Contains(Login, screen);
		}

		[Fact]
		public void LoginRequiredLinkOpensAfterTheNativeLogin()
		{
			using var phone = SignedOut();
			Assert.Contains("page_Login", phone.Do("pick 18"));
			phone.Do("back");
			phone.Do("pick 1");
			Assert.Contains(Login, phone.Do("link 1 mbzmod:118"));
			phone.Do("type 1 13800000002");
			phone.Do("type 2 native123");
			Assert.Contains("page_WebView \"About us\"", phone.Do("tap 3"));
			Assert.Matches("page_WebView \"Members\"[\\s\\S]*members.html\\?guidmmss=[0-9a-f-]{36}", phone.Do("link 1 mbzmod:118"));
		}

		[Fact]
		public void StartupLinkSignsInForTheNextStart()
		{
			var phone = SignedIn();
			phone.Do("pick 1");
			phone.Do("link 1 mbzmod:112");
			phone.Do("tap 6");
			Assert.Contains(Login, phone.Do("link 1 mbzmod:startup"));
			phone.Do("type 1 13800000002");
			phone.Do("type 2 native123");
			Assert.Contains("page_WebView \"About us\"", phone.Do("tap 3"));

			using (phone = App.Restart(phone, out var screen))
				Assert.Contains(Menu, screen);
		}
	}
}
