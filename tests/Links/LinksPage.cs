using System.Linq;
using System.Text.RegularExpressions;
using Stubs;
using Tests.Support;

namespace Tests.Links
{
	// The page of links (cms.example/html/links.html, "More links" on the About page, menu item 101):
	// a link for each mbzmod: command, followed as the user taps it.
	static class LinksPage
	{
		public static Phone Open(long appId, out string screen)
		{
			var phone = App.Install(appId, out _);
			screen = Follow(phone, phone.Do("pick 1"), "More links");
			return phone;
		}

		/// <summary>Follows the link with this text in the web view that shows it.</summary>
		public static string Follow(Phone phone, string screen, string text)
		{
			var line = screen.Split('\n').First(l => l.Contains("link[" + text + "]="));
			var url = Regex.Match(line, Regex.Escape("link[" + text + "]=") + "(\\S+)").Groups[1].Value;
			return phone.Do("link " + line.Split('[', ']')[1] + " " + url);
		}
	}
}
