using System;
using System.Linq;
using Stubs;
using Xamarin.Forms;
using Xunit;

namespace Tests.ButtonGroup
{
	public class ButtonGroupDemoTests : IDisposable
	{
		readonly Phone phone = new Phone();

		public void Dispose() => phone.Dispose();

		static string Line(string screen, string text) => screen.Split('\n').First(l => l.Contains(text));

		// The line below a size button's wrapper: its ItemView with the outline the renderer drew.
		static string ItemLine(string screen, int number)
		{
			var lines = screen.Split('\n').ToList();
			return lines[lines.FindIndex(l => l.Contains("[" + number + "] ContentView")) + 1];
		}

		[Fact]
		public void OnTapRunsEveryActionAttachedToTheView()
		{
			var view = new ContentView();
			int taps = 0;
			global::ButtonGroup.ViewExtensions.OnTap(view, (s, e) => taps += 1);
			global::ButtonGroup.ViewExtensions.OnTap(view, (s, e) => taps += 10);
			view.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(view);
			Assert.Equal(11, taps);
		}

		[Fact]
		public void DemoStartsWithTheFiveSizeButtons()
		{
			var screen = phone.Start("ButtonGroup.Droid.MainActivity");

			foreach (var size in new[] { "\"М\"", "\"L\"", "\"XL\"", "\"XXL\"", "\"XxxxXL\"" })
				Assert.Contains(size, screen);
			Assert.DoesNotContain("zero size", screen);
			Assert.DoesNotContain("crashed", screen);
		}

		[Fact]
		public void TapSelectsTheButtonUnselectsThePreviousAndShowsItsTooltip()
		{
			phone.Start("ButtonGroup.Droid.MainActivity");

			var screen = phone.Do("tap 3");
			Assert.Contains("stroke 3px #E4287F", ItemLine(screen, 3));
			Assert.Contains("color=#E4287F", Line(screen, "\"XL\""));
			Assert.Contains("source=Marker", screen);
			Assert.Contains("TooltipView", screen);
			Assert.Contains("\"辦術常\"", screen);

			screen = phone.Do("tap 4");
			Assert.Contains("stroke 3px #D2D2D2", ItemLine(screen, 3));
			Assert.Contains("color=#222222", Line(screen, "\"XL\""));
			Assert.Contains("stroke 3px #E4287F", ItemLine(screen, 4));
			Assert.Contains("\"時他負成！\"", screen);
			Assert.DoesNotContain("\"辦術常\"", screen);
			Assert.DoesNotContain("crashed", screen);
		}

		[Fact]
		public void ColouredButtonOutlinesInItsOwnColourWhenSelected()
		{
			phone.Start("ButtonGroup.Droid.MainActivity");

			var screen = phone.Do("tap 2");

			Assert.Contains("stroke 3px #227799", ItemLine(screen, 2));
			Assert.Contains("color=#227799", Line(screen, "\"L\""));
			Assert.DoesNotContain("source=Marker", screen);
		}

		[Fact]
		public void TappedTooltipHidesItself()
		{
			phone.Start("ButtonGroup.Droid.MainActivity");
			var screen = phone.Do("tap 1");
			var tooltip = Line(screen, "TooltipView");

			screen = phone.Do("tap " + tooltip.Trim().Substring(1, tooltip.Trim().IndexOf(']') - 1));

			Assert.DoesNotContain("TooltipView", screen);
			Assert.Contains("color=#000000", Line(screen, "\"М\""));
		}

		[Fact]
		public void WrapLayoutWrapsTheButtonsIntoRowsWithSpacing()
		{
			phone.Start("ButtonGroup.Droid.MainActivity");

			var wrappers = phone.Loop.Invoke(() =>
			{
				var list = ((ContentView)((ContentPage)phone.Application.MainPage).Content).Content;
				return list.Descendants().OfType<global::ButtonGroup.WrapLayout>().Single().Children.Select(c => c.Bounds).ToList();
			});

			Assert.Equal(5, wrappers.Count);
			Assert.True(wrappers.Select(b => b.Y).Distinct().Count() > 1, "the buttons wrap into more than one row");
			var firstRow = wrappers.Where(b => b.Y == 0).OrderBy(b => b.X).ToList();
			Assert.True(firstRow.Count >= 2);
			Assert.Equal(firstRow[0].Right + 12, firstRow[1].X, 3);
			var secondRowY = wrappers.Select(b => b.Y).Where(y => y > 0).Min();
			Assert.Equal(firstRow.Max(b => b.Bottom) + 12, secondRowY, 3);
		}
	}
}
