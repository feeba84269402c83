using Tests.Support;
using Xunit;
using static Tests.Links.LinksPage;

namespace Tests.Links
{
	// The agent's login (mbzmod:aglogin) and client list (mbzmod:clist): the agent account of
	// stubs/Server/data/agents.json sees its client apps and switches to one.
	public class AgentTests
	{
		static string SignIn(Stubs.Phone phone, string password)
		{
			phone.Do("type 1 agent.example");
			phone.Do("type 2 agent");
			phone.Do("type 3 " + password);
			return phone.Do("tap 4");
		}

		[Fact]
		public void AgentSignsInSeesTheClientAppsAndSwitchesToOne()
		{
			using var phone = Open(133, out var links);
			Assert.Contains("page=\"Links\"", Follow(phone, links, "Client apps"));
			Assert.Contains("page_AgentLogin \"Login\"", Follow(phone, links, "Agent login"));
			Assert.Contains("dialog: [alert] Login: Wrong domain, username or password", SignIn(phone, "wrong"));
			phone.Do("answer OK");

			var screen = SignIn(phone, "agent123");
			Assert.Contains("page_AgentClientList \"Client List\"", screen);
			var settings = System.IO.File.ReadAllText(System.IO.Path.Combine(Stubs.DeviceProfile.Current.FilesDir, "133", "iniSettingFile.ini"));
			Assert.Contains("txtLogin=agent", settings);
			Assert.DoesNotContain("agent123", settings);   // no password kept on the device
			Assert.Contains("row \"Icon (device login)\"", screen);
			Assert.DoesNotContain("List (device login)", screen);
			Assert.Contains("Layout_Icon \"Tortarex Icons\"", phone.Do("pick 1"));

			links = Follow(phone, phone.Do("tap 1"), "More links");
			screen = Follow(phone, links, "Client apps");
			Assert.Contains("page_AgentClientList \"Client List\"", screen);
			Assert.Contains("row \"List (device login)\"", screen);
		}

		[Fact]
		public void TheMasterDetailMenuAndAScanReplyOpenTheAgentLogin()
		{
			using (var phone = App.Install(135, out _))
				Assert.Contains("page_AgentLogin \"Login\"", Follow(phone, phone.Do("menu"), "Agent login"));

			using (var phone = App.Install(133, out _))
			{
				phone.Do("pick 5");
				var screen = phone.Do("answer TORTAREX-AGENT");
				Assert.Contains("dialog: [alert] Agent: Please sign in as an agent.", screen);
				Assert.Contains("page_AgentLogin \"Login\"", screen);
			}
		}
	}
}
