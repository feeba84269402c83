// The stand-in phone's screen as text: the top page's title, title-bar state and toolbar, its
// elements as an indented tree (the ones a user can act on numbered), pending dialogs and the new
// lines of the device log. It also carries out the user's actions on the numbered elements.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs
{
	/// <summary>Implemented by stand-in controls that show more than their type on the screen.</summary>
	public interface IScreenText
	{
		string ScreenText { get; }
	}

	public class ScreenPrinter
	{
		readonly List<object> targets = new List<object>();
		readonly List<ToolbarItem> tools = new List<ToolbarItem>();

		/// <summary>The web address each web view shows after a followed link.</summary>
		public static readonly System.Runtime.CompilerServices.ConditionalWeakTable<WebView, string> WebLocation =
			new System.Runtime.CompilerServices.ConditionalWeakTable<WebView, string>();

		internal class Row
		{
			public ListView List;
			public Cell Cell;
			public int Group, Index;
		}

		internal class TableRow
		{
			public TableView Table;
			public int Section, Index;
		}

		public string Print(Phone phone, List<string> log, ref int logShown, List<Prompt> prompts)
		{
			targets.Clear();
			tools.Clear();
			var sb = new StringBuilder();
			if (phone.InBackground) sb.AppendLine("(the app is in the background; `show` opens it)");
			var root = phone.Platform?.RootPage;
			if (root == null)
				sb.AppendLine("(blank screen: no application loaded)");
			else
			{
				var chain = new List<Page> { root };
				while (true)
				{
					var last = chain.Last();
					var next = last is IPageContainer<Page> c ? c.CurrentPage : last is FlyoutPage f ? (f.IsPresented ? f.Flyout : f.Detail) : null;
					if (next == null) break;
					chain.Add(next);
				}
				var top = chain.Last();
				var nav = chain.OfType<NavigationPage>().LastOrDefault();
				var bar = nav == null ? "no navigation bar" : NavigationPage.GetHasNavigationBar(top) ? "navigation bar shown" : "navigation bar hidden";
				var modal = phone.Platform.ModalStack.Count;
				sb.AppendLine($"=== {(string.IsNullOrEmpty(top.Title) ? "(no title)" : top.Title)} ===  ({bar}; android title bar {(Forms.TitleBarVisibility == AndroidTitleBarVisibility.Never ? "hidden" : "default")}{(modal > 0 ? "; modal " + modal : "")})");
				foreach (var page in chain) tools.AddRange(page.ToolbarItems);
				if (tools.Count > 0)
				{
					var menu = new HeadlessMenu(tools);
					phone.Activity?.OnPrepareOptionsMenu(menu);
					sb.AppendLine("toolbar: " + string.Join("  ", tools.Select((t, i) => $"<{i + 1}> {t.Text}" + Describe(t.IconImageSource, " icon=") + menu.Describe(i))));
				}
				PrintElement(sb, top, 0, phone.Platform);
			}
			lock (prompts)
				foreach (var prompt in prompts) sb.AppendLine("dialog: " + prompt);
			lock (log)
			{
				for (; logShown < log.Count; logShown++) sb.AppendLine("log: " + log[logShown]);
			}
			return sb.ToString();
		}

		int Number(object target)
		{
			targets.Add(target);
			return targets.Count;
		}

		void PrintElement(StringBuilder sb, Element element, int depth, HeadlessPlatform platform)
		{
			if (element is VisualElement ve && !ve.IsVisible) return;
			var line = new StringBuilder(new string(' ', depth * 2));
			if (IsActionable(element)) line.Append("[" + Number(element) + "] ");
			line.Append(element.GetType().Name);
			line.Append(Details(element));
			if (element is VisualElement v)
			{
				if (!v.IsEnabled) line.Append(" (disabled)");
				if (v.Width == 0 || v.Height == 0) line.Append(" (zero size)");
				var native = platform.GetRenderer(v)?.ViewGroup.Describe();
				if (!string.IsNullOrEmpty(native)) line.Append(" {" + native + "}");
			}
			if (element is IScreenText st) line.Append(" " + st.ScreenText);
			sb.AppendLine(line.ToString());
			if (element is ListView list)
			{
				foreach (var row in Rows(list))
				{
					if (row.Index < 0)
					{
						sb.AppendLine(new string(' ', depth * 2 + 2) + "group " + CellText(row.Cell));
						continue;
					}
					sb.AppendLine(new string(' ', depth * 2 + 2) + "[" + Number(row) + "] row" + CellText(row.Cell));
					if (row.Cell is ViewCell vc && vc.View != null) PrintElement(sb, vc.View, depth + 2, platform);
				}
				return;
			}
			if (element is TableView table)
			{
				for (int s = 0; s < table.Root.Count; s++)
				{
					sb.AppendLine(new string(' ', depth * 2 + 2) + "section" + Quote(table.Root[s].Title));
					for (int i = 0; i < table.Root[s].Count; i++)
					{
						var cell = table.Root[s][i];
						sb.AppendLine(new string(' ', depth * 2 + 2) + "[" + Number(new TableRow { Table = table, Section = s, Index = i }) + "] row" + CellText(cell));
						if (cell is ViewCell vc && vc.View != null) PrintElement(sb, vc.View, depth + 2, platform);
					}
				}
				return;
			}
			if (element is Page && depth > 0) return;
			foreach (var child in HeadlessPlatform.VisibleChildren(element))
				if (!(child is Page) || depth == 0) PrintElement(sb, child, depth + 1, platform);
		}

		/// <summary>The rows of a list, group headers with index -1.</summary>
		internal static IEnumerable<Row> Rows(ListView list)
		{
			var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
			if (!list.IsGroupingEnabled)
			{
				for (int i = 0; i < items.Count; i++) yield return new Row { List = list, Cell = items[i], Index = i };
				yield break;
			}
			for (int g = 0; g < items.Count; g++)
			{
				var group = items.GetGroup(g);
				yield return new Row { List = list, Cell = group.HeaderContent, Group = g, Index = -1 };
				for (int i = 0; i < group.Count; i++) yield return new Row { List = list, Cell = group[i], Group = g, Index = i };
			}
		}

		static string CellText(Cell cell)
		{
			switch (cell)
			{
				case ImageCell ic: return Quote(ic.Text) + Quote(ic.Detail) + Describe(ic.ImageSource, " image=");
				case TextCell tc: return Quote(tc.Text) + Quote(tc.Detail);
				case SwitchCell sc: return Quote(sc.Text) + (sc.On ? " on" : " off");
				case EntryCell ec: return Quote(ec.Label) + Quote(ec.Text);
				default: return "";
			}
		}

		static bool IsActionable(Element element)
		{
			if (!(element is View view)) return false;
			return view is Button || view is ImageButton || view is InputView || view is Switch
				|| view is CheckBox || view is WebView || view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
		}

		static string Quote(string text) => string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\"";

		static string Describe(ImageSource source, string prefix)
		{
			switch (source)
			{
				case null: return "";
				case FileImageSource f: return string.IsNullOrEmpty(f.File) ? "" : prefix + f.File;
				case UriImageSource u: return prefix + u.Uri;
				case StreamImageSource _: return prefix + "(stream)";
				case FontImageSource fi: return prefix + "glyph " + fi.Glyph;
				default: return prefix + source.GetType().Name;
			}
		}

		static string ColorText(Color color) =>
			color.IsDefault ? "" : color.A >= 1 ? "#" + color.ToHex().Substring(3) : color.ToHex();

		static string Details(Element element)
		{
			switch (element)
			{
				case Label label:
				{
					var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
					var color = ColorText(label.TextColor);
					return Quote(text) + (color == "" ? "" : " color=" + color);
				}
				case Button button: return Quote(button.Text) + Describe(button.ImageSource, " image=");
				case ImageButton ib: return Describe(ib.Source, " source=");
				case Image image: return Describe(image.Source, " source=");
				case Entry entry:
					return (entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? " \"" + new string('*', entry.Text.Length) + "\"" : Quote(entry.Text))
						+ (string.IsNullOrEmpty(entry.Placeholder) ? "" : " placeholder='" + entry.Placeholder + "'");
				case Editor editor: return Quote(editor.Text) + (string.IsNullOrEmpty(editor.Placeholder) ? "" : " placeholder='" + editor.Placeholder + "'");
				case SearchBar search: return Quote(search.Text) + (string.IsNullOrEmpty(search.Placeholder) ? "" : " placeholder='" + search.Placeholder + "'");
				case Switch sw: return sw.IsToggled ? " on" : " off";
				case CheckBox cb: return cb.IsChecked ? " checked" : " unchecked";
				case Slider slider: return " value=" + slider.Value;
				case Stepper stepper: return " value=" + stepper.Value;
				case ProgressBar bar: return " progress=" + bar.Progress;
				case ActivityIndicator ai: return ai.IsRunning ? " (spinning)" : "";
				case Picker picker: return " selected=" + Quote(picker.SelectedItem?.ToString() ?? picker.Title);
				case WebView web:
				{
					string text = web.Source is UrlWebViewSource url ? " url=" + url.Url
						: web.Source is HtmlWebViewSource html ? $" html({(html.Html ?? "").Length} chars)" + (string.IsNullOrEmpty(html.BaseUrl) ? "" : " base=" + html.BaseUrl) : "";
					if (WebLocation.TryGetValue(web, out var at)) text += " at=" + at;
					return text + WebPage(WebViewLoader.Of(web)?.Html, at);
				}
				case BoxView box: return ColorText(box.Color) == "" ? "" : " color=" + ColorText(box.Color);
				case Frame frame: return ColorText(frame.BorderColor) == "" ? "" : " outline=" + ColorText(frame.BorderColor);
				case Page page: return Quote(page.Title);
				default: return "";
			}
		}

		// What the user sees of a loaded page: its title, its links and its forms (a form is sent by
		// following its action with the fields as the query).
		static string WebPage(string html, string at)
		{
			if (string.IsNullOrEmpty(html)) return "";
			var options = System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline;
			string Strip(string h) => System.Text.RegularExpressions.Regex.Replace(h, "<.*?>", "").Trim();
			var sb = new StringBuilder();
			var title = System.Text.RegularExpressions.Regex.Match(html, "<title>(.*?)</title>", options);
			if (title.Success) sb.Append(" page=\"" + Strip(title.Groups[1].Value) + "\"");
			foreach (System.Text.RegularExpressions.Match a in System.Text.RegularExpressions.Regex.Matches(html, "<a [^>]*href=[\"']([^\"']*)[\"'][^>]*>(.*?)</a>", options))
				sb.Append(" link[" + Strip(a.Groups[2].Value) + "]=" + System.Net.WebUtility.HtmlDecode(a.Groups[1].Value));
			foreach (System.Text.RegularExpressions.Match f in System.Text.RegularExpressions.Regex.Matches(html, "<form [^>]*action=[\"']([^\"']*)[\"'][^>]*>(.*?)</form>", options))
			{
				var fields = System.Text.RegularExpressions.Regex.Matches(f.Groups[2].Value, "<input [^>]*>", options).Cast<System.Text.RegularExpressions.Match>()
					.Select(m => (name: System.Text.RegularExpressions.Regex.Match(m.Value, "name=[\"']([^\"']*)[\"']").Groups[1].Value,
						value: System.Text.RegularExpressions.Regex.Match(m.Value, "value=[\"']([^\"']*)[\"']").Groups[1].Value))
					.Where(x => x.name != "");
				var action = Uri.TryCreate(at, UriKind.Absolute, out var page) && page.Scheme.StartsWith("http") ? new Uri(page, f.Groups[1].Value).ToString() : f.Groups[1].Value;
				sb.Append(" form=" + action + "?" + string.Join("&", fields.Select(x => x.name + "=" + Uri.EscapeDataString(x.value))));
			}
			return sb.ToString();
		}

		T Target<T>(int n) where T : class
		{
			if (n < 1 || n > targets.Count) throw new ArgumentException("no element [" + n + "] on the screen");
			return targets[n - 1] as T ?? throw new ArgumentException("[" + n + "] is a " + Name(targets[n - 1]) + ", not a " + typeof(T).Name);
		}

		static string Name(object o) => o is Row ? "list row" : o is TableRow ? "table row" : o.GetType().Name;

		public string Tap(int n)
		{
			var target = Target<object>(n);
			if (target is Row || target is TableRow) return Pick(n);
			var view = (View)target;
			if (!view.IsEnabled) return "[" + n + "] is disabled";
			switch (view)
			{
				case Button button: button.SendClicked(); return null;
				case ImageButton ib: ib.SendClicked(); return null;
				case Switch sw: sw.IsToggled = !sw.IsToggled; return null;
				case CheckBox cb: cb.IsChecked = !cb.IsChecked; return null;
			}
			var taps = view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
			if (taps.Count == 0) return "[" + n + "] does not react to a tap";
			foreach (var tap in taps) tap.SendTapped(view);
			return null;
		}

		public string Type(int n, string text)
		{
			var target = Target<object>(n);
			switch (target)
			{
				case InputView input: input.Text = text; return null;
				default: return "[" + n + "] is not a text field";
			}
		}

		public string Enter(int n)
		{
			switch (Target<object>(n))
			{
				case Entry entry: entry.SendCompleted(); return null;
				case Editor editor: editor.SendCompleted(); return null;
				case SearchBar search: search.OnSearchButtonPressed(); return null;
				default: return "[" + n + "] is not a text field";
			}
		}

		public string Pick(int n)
		{
			if (Target<object>(n) is TableRow cell)
			{
				((ITableViewController)cell.Table).Model.RowSelected(cell.Section, cell.Index);
				return null;
			}
			var row = Target<Row>(n);
			if (!row.List.IsEnabled) return "the list is disabled";
			if (row.List.IsGroupingEnabled) row.List.NotifyRowTapped(row.Group, row.Index, row.Cell);
			else row.List.NotifyRowTapped(row.Index, row.Cell);
			return null;
		}

		public string Toggle(int n)
		{
			switch (Target<object>(n))
			{
				case Switch sw: sw.IsToggled = !sw.IsToggled; return null;
				case CheckBox cb: cb.IsChecked = !cb.IsChecked; return null;
				default: return "[" + n + "] is not a switch";
			}
		}

		/// <summary>The user follows a link in a web view: Navigating, and Navigated unless cancelled.</summary>
		public string Link(int n, string url)
		{
			var web = Target<WebView>(n);
			var loader = WebViewLoader.Of(web);
			if (loader != null)
			{
				loader.Follow(url);
				return null;
			}
			var source = new UrlWebViewSource { Url = url };
			var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
			web.SendNavigating(navigating);
			if (navigating.Cancel) return null;
			WebLocation.AddOrUpdate(web, url);
			web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success));
			return null;
		}

		public string Tool(int n)
		{
			if (n < 1 || n > tools.Count) return "no toolbar item <" + n + ">";
			var item = tools[n - 1];
			if (!item.IsEnabled) return "<" + n + "> is disabled";
			((IMenuItemController)item).Activate();
			return null;
		}
	}
}
