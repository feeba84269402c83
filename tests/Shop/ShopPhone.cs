// The shop app (AppId 140 of the stand-in servers: the shop page at start) installed on a new
// stand-in phone by Tests.Support.App; elements are found by the text of their screen line, or
// read on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Stubs;
using Tests.Support;
using Xamarin.Forms;

namespace Tests.Shop
{
	public sealed class ShopPhone : IDisposable
	{
		public Phone Phone { get; private set; }
		public string Screen { get; private set; }

		public ShopPhone(long appId = 140, DeviceProfile profile = null)
		{
			Phone = App.Install(appId, out var screen, profile);
			Screen = screen;
		}

		/// <summary>The app started again on the same phone, with the files it kept.</summary>
		public void Restart()
		{
			Phone = App.Restart(Phone, out var screen);
			Screen = screen;
		}

		public string Do(string command) => Screen = Phone.Do(command);

		/// <summary>Runs the command and waits until the screen shows what it leads to (a page
		/// that comes after a download).</summary>
		public string Do(string command, string expected)
		{
			Do(command);
			return Until(s => s.Contains(expected));
		}

		/// <summary>Waits, a few times at most, until the screen shows what a loading list comes to.</summary>
		public string Until(Func<string, bool> shown)
		{
			for (int i = 0; i < 5 && !shown(Screen); i++)
				Do("wait");
			return Screen;
		}

		/// <summary>Taps the first element whose line holds the text, or else the nearest element
		/// that holds that line.</summary>
		public string Tap(string text, string expected) => Do(TapCommand(text), expected);

		public string Tap(string text) => Do(TapCommand(text));

		string TapCommand(string text)
		{
			var lines = Screen.Split('\n');
			int i = Array.FindIndex(lines, l => l.Contains(text));
			for (int indent = int.MaxValue; i >= 0; i--)
			{
				int here = lines[i].Length - lines[i].TrimStart().Length;
				var number = Regex.Match(lines[i], @"^\s*\[(\d+)\]");
				if (here <= indent && number.Success)
					return "tap " + number.Groups[1].Value;
				indent = Math.Min(indent, here - 1);
			}
			throw new InvalidOperationException("nothing to tap at \"" + text + "\" on the screen:\n" + Screen);
		}

		/// <summary>The first element of the top page that matches, read on the main thread.</summary>
		public R Find<T, R>(Func<T, bool> match, Func<T, R> read) where T : Element =>
			Phone.Loop.Invoke(() =>
			{
				IEnumerable<Element> Walk(Element e) => new[] { e }.Concat(((IElementController)e).LogicalChildren.SelectMany(Walk));
				return read(Walk(((NavigationPage)Application.Current.MainPage).CurrentPage).OfType<T>().First(match));
			});

		public void Dispose() => Phone.Dispose();
	}
}
