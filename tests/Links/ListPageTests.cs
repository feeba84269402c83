using System.Linq;
using Xunit;
using static Tests.Links.LinksPage;

namespace Tests.Links
{
	// page_listview from the lv and lvp links: the list (cms.example/json/news) downloaded with the
	// device's parameters, its start command, A-Z groups, search bar and row links.
	public class ListPageTests
	{
		[Fact]
		public void ListShowsTheRowsInAToZGroupsAfterItsStartCommand()
		{
			using var phone = Open(133, out var links);
			var screen = Follow(phone, links, "News");
			Assert.Contains("page_listview \"Tea news\"", screen);
			Assert.Contains("dialog: [alert] Tea news: 4 stories this week", screen);
			Assert.Equal(new[] { "A", "B", "C", "G" }, screen.Split('\n').Where(l => l.Trim().StartsWith("group")).Select(l => l.Split('"')[1]));
			Assert.Contains("Label \"Autumn oolong\"", screen);
			phone.Do("answer OK");
			phone.Do("back");

			screen = Follow(phone, links, "News popup");
			Assert.Contains("page_listview \"Tea news\"", screen);
			Assert.Contains("modal 1", screen);
		}

		[Fact]
		public void SearchBarFiltersTheRowsAndTheToolbarHidesIt()
		{
			using var phone = Open(133, out var links);
			Follow(phone, links, "News");
			phone.Do("answer OK");
			var screen = phone.Do("type 1 sat");
			Assert.Contains("Label \"Brewing class\"", screen);
			Assert.DoesNotContain("Autumn oolong", screen);
			Assert.Contains("Label \"Autumn oolong\"", phone.Do("type 1 "));
			Assert.DoesNotContain("SearchBar", phone.Do("tool 1"));
			Assert.Contains("SearchBar", phone.Do("tool 1"));
		}

		[Fact]
		public void ARowsLinkRunsItsCommand()
		{
			using var phone = Open(133, out var links);
			Follow(phone, links, "News");
			phone.Do("answer OK");
			Assert.Contains("dialog: [alert] Brewing class: Saturday 3 pm", phone.Do("pick 3"));
		}
	}
}
