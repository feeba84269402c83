using System.Linq;
using System.Text.RegularExpressions;
using Stubs;
using Tests.Support;
using Xunit;

namespace Tests.SydeVia
{
	public class LoginTests
	{
		static string Form(string screen) => Regex.Match(screen, "form=(\\S*)").Groups[1].Value;

		[Fact]
		public void WebLoginOnStartLetsInOnlyTheRightPassword()
		{
			using var phone = App.Install(137, out var screen);
			Assert.Contains("page_Login", screen);
			var form = Form(screen);

			screen = phone.Do("link 1 " + form.Replace("user=", "user=13800000001").Replace("password=", "password=wrong"));
			Assert.Contains("page_Login", screen);
			screen = phone.Do("link 1 " + form.Replace("user=", "user=13800000001").Replace("password=", "password=web123"));
			Assert.Contains("Layout_List \"Tortarex Members\"", screen);
			Assert.Matches("GUIDMMSS: [0-9a-f-]{36}", phone.Do("pick 15"));
		}

		[Fact]
		public void OneTimeSmsActivationIsKeptForTheNextStart()
		{
			var phone = App.Install(138, out var screen);
			var mobile = "1390000" + System.DateTime.Now.Ticks % 10000;
			screen = phone.Do("link 1 " + Form(screen).Replace("mobile=", "mobile=" + mobile));
			System.Threading.SpinWait.SpinUntil(() => Backend.Console.Any(l => l.StartsWith("SMS to " + mobile)), 2000);
			var code = Backend.Console.Last(l => l.StartsWith("SMS to " + mobile)).Split(' ').Last();
			screen = phone.Do("link 1 " + Form(screen).Replace("code=", "code=" + code));
			Assert.Contains("Layout_List \"Tortarex SMS\"", screen);

			phone = App.Restart(phone, out screen);
			Assert.Contains("Layout_List \"Tortarex SMS\"", screen);

			// an activation that cannot be read is dropped: the activation page shows again
			System.IO.File.WriteAllText(System.IO.Path.Combine(DeviceProfile.Current.FilesDir, "138", "appOneTimeGUID.txt"), "not an activation");
			using (phone = App.Restart(phone, out screen))
				Assert.Contains("form=http://cms.example/otp/send", screen);
		}

		[Fact]
		public void WebLoginWithoutASuccessAddressKeepsTheLoginForm()
		{
			using var phone = App.Install(141, out var screen);
			Assert.Contains("page_Login", screen);
			Assert.Contains("form=http://cms.example/weblogin/check", screen);
		}

		[Fact]
		public void LoginRequiredItemAsksForTheWebLoginAfterLogout()
		{
			using var phone = App.Install(137, out var screen);
			phone.Do("link 1 " + Form(screen).Replace("user=", "user=13800000001").Replace("password=", "password=web123"));

			Assert.Contains("page_Login", phone.Do("pick 12"));
			screen = phone.Do("back");
			Assert.Contains("Layout_List", screen);
			screen = phone.Do("pick 18");
			Assert.Contains("page_Login", screen);
			Assert.Contains("modal 1", screen);
		}

		[Fact]
		public void DeviceLoginOpensALoginRequiredPageWithTheSession()
		{
			using var phone = App.Install(133, out _);
			var screen = phone.Do("pick 18");

			Assert.Contains("page_WebView \"Members\"", screen);
			var session = Regex.Match(screen, "members.html\\?guidmmss=([0-9a-f-]{36})").Groups[1].Value;
			Assert.NotEmpty(session);
			phone.Do("back");
			Assert.Contains("GUIDMMSS: " + session, phone.Do("pick 15"));
		}
	}
}
