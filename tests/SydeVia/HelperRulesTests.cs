using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using LoginModule;
using Stubs;
using Xamarin.Forms;
using Xunit;

namespace Tests.SydeVia
{
	// Pieces of the app that no screen reaches today: their rules, on plain input.
	public class HelperRulesTests
	{
		class Order
		{
			public string Name { get; set; } = "Green \"tea\"";
			public bool Paid { get; set; } = true;
			public double Fee { get; set; } = 12.5;
			public int? Count { get; set; }
			public Order Next { get; set; }
			public List<int> Sizes { get; set; } = new List<int> { 1, 2 };
		}

		[Fact]
		public void Class2JSonWritesJsonThatAStrictParserReads()
		{
			var culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				var json = JsonDocument.Parse(Tortarex.GlobalJSon.class2JSon(new Order())).RootElement;
				Assert.Equal("Green \"tea\"", json.GetProperty("Name").GetString());
				Assert.True(json.GetProperty("Paid").GetBoolean());
				Assert.Equal(12.5, json.GetProperty("Fee").GetDouble());
				Assert.Equal(JsonValueKind.Null, json.GetProperty("Count").ValueKind);
				Assert.Equal(JsonValueKind.Null, json.GetProperty("Next").ValueKind);
				Assert.Equal(2, json.GetProperty("Sizes").GetProperty("Count").GetInt32());
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		[Fact]
		public void AllParentsStartsAtTheParentAndEndsAtTheTop()
		{
			var label = new Label();
			var stack = new StackLayout { Children = { label } };
			var page = new ContentPage { Content = stack };
			Assert.Equal(new Element[] { stack, page }, label.AllParents());
			Assert.Empty(new Label().AllParents());
		}

		[Fact]
		public void SliderItemWithoutACommandIgnoresATap()
		{
			using var phone = new Phone();
			phone.Loop.Invoke(() =>
			{
				var image = (Image)new CustomLayouts.SliderItemLayout().Content;
				image.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(image);
			});
			phone.Do("wait");
			Assert.DoesNotContain(phone.Log, l => l.Contains("crashed"));
		}
	}
}
