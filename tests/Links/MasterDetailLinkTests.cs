using Tests.Support;
using Xunit;
using static Tests.Links.LinksPage;

namespace Tests.Links
{
	// The HTML master and detail pages of the master-detail layout (app 135) run their links through
	// Layout_MasterDetail2's own parser.
	public class MasterDetailLinkTests
	{
		[Fact]
		public void MasterDetailPagesRunTheCommandsOfTheirParser()
		{
			using var phone = App.Install(135, out var detail);
			Assert.Contains("dialog: [action sheet] Share via:  (answers: Facebook | Twitter | Google+ | LinkedIn | SMS | Email | Cancel)", Follow(phone, detail, "Share"));
			Assert.Contains("log: start activity: android.intent.action.SENDTO smsto: sms_body=Tortarex tea", phone.Do("answer SMS"));
			Assert.Contains("dialog: [alert] Shop Central: 85200000001  (answers: Call Now | Cancel)", Follow(phone, detail, "Call"));
			Assert.Contains("log: open uri: tel:85200000001", phone.Do("answer Call Now"));
			Assert.Contains("EMAIL=hello@shop.example SUBJECT=Hello TEXT=Hello Tortarex", Follow(phone, detail, "Email"));
			Follow(phone, detail, "Directions");
			Assert.Contains("log: open uri: waze://?ll=22.2819,114.1581&navigate=yes", phone.Do("answer Waze"));

			Assert.Contains("SavedPin \"Shop Central\" (22.2819, 114.1581)", Follow(phone, detail, "Map"));
			phone.Do("back");
			Assert.Contains("page=\"Tea guide\"", Follow(phone, detail, "Tea guide"));
			phone.Do("back");
			var screen = Follow(phone, detail, "About us");
			Assert.Contains("page=\"About us\"", screen);
			Assert.Contains("modal 1", screen);
			phone.Do("back");
			Assert.Contains("page_listview \"Tea news\"", Follow(phone, detail, "News"));
			phone.Do("answer OK");
			phone.Do("back");
			Assert.Contains("page_eComm \"Tea shop\"", Follow(phone, detail, "Shop"));
			phone.Do("back");

			var master = Follow(phone, detail, "Menu");
			Assert.Contains("page=\"Menu\"", master);
			Assert.Contains("page=\"Tortarex\"", Follow(phone, master, "Close the menu"));
		}
	}
}
