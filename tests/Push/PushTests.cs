using System.Linq;
using System.Text.RegularExpressions;
using Stubs;
using Tests.Support;
using Xunit;

namespace Tests.Push
{
	// Push messages (GCM): the registration that StartUp asks for (app 133), messages while the app
	// is active or in the background, and a renewed token.
	public class PushTests
	{
		static string Token(Phone phone) => Regex.Match(phone.Do("pick 15"), "APNS Token: ([^\"\\s]*)").Groups[1].Value;

		static bool Registered(string token) =>
			System.Threading.SpinWait.SpinUntil(() => Backend.Console.Contains("Push token of 133_" + DeviceProfile.Current.AndroidId + ": " + token), 2000);

		[Fact]
		public void TheAppRegistersForPushWhenStartUpAsksForIt()
		{
			using (var phone = App.Install(133, out var screen))
			{
				Assert.Contains("log: start service: PNClientApp.RegistrationIntentService", screen);
				Assert.Contains("log: gcm: subscribed to /topics/133", screen);
				var token = Token(phone);
				Assert.NotEmpty(token);
				Assert.True(Registered(token));
			}
			using (var phone = App.Install(134, out var screen))
			{
				Assert.DoesNotContain("RegistrationIntentService", screen);
				Assert.Equal("", Token(phone));
			}
		}

		[Fact]
		public void AMessageWhileTheAppIsActiveShowsTheNotificationAndAnAlert()
		{
			using var phone = App.Install(133, out _);
			var screen = phone.Do("push Tortarex|New tea arrived|2");
			Assert.Contains("log: notification 0: Tortarex: New tea arrived -> SydeVia.MainActivity", screen);
			Assert.Contains("dialog: [alert] Tortarex: New tea arrived", screen);
			Assert.DoesNotContain("badge_count=2", screen);
		}

		[Fact]
		public void MessagesInTheBackgroundAddUpOnTheBadgeUntilTheAppIsBack()
		{
			using var phone = App.Install(133, out _);
			phone.Do("back");
			var screen = phone.Do("push Tortarex|Sale today|3");
			Assert.Contains("log: notification 0: Tortarex: Sale today", screen);
			Assert.Contains("badge_count=3", screen);
			Assert.DoesNotContain("dialog:", screen);
			Assert.Contains("badge_count=4", phone.Do("push Tortarex|Last call|1"));
			Assert.Contains("badge_count=0", phone.Do("show"));
			phone.Do("back");
			Assert.Contains("badge_count=2", phone.Do("push Tortarex|Tomorrow|2"));
		}

		[Fact]
		public void ARenewedTokenIsRegisteredAgain()
		{
			using var phone = App.Install(133, out _);
			var old = Token(phone);
			phone.Do("back");
			var screen = phone.Do("token");
			Assert.Contains("log: gcm: subscribed to /topics/133", screen);
			var token = Token(phone);
			Assert.NotEqual(old, token);
			Assert.True(Registered(token));
		}
	}
}
