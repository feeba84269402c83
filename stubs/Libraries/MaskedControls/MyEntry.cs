// Stand-in for the Masked.Controls entry (MyEntry): MaxLengthProperty limits how many characters
// an entry takes, not counting the FormatCharactersProperty characters (such as the spaces in a
// phone number); the limit holds as the text changes. A style may set both on any Entry.
using Xamarin.Forms;

namespace Masked.Controls
{
	public class MyEntry : Entry
	{
		public static new readonly BindableProperty MaxLengthProperty =
			BindableProperty.Create("MaxLength", typeof(int), typeof(MyEntry), 0, propertyChanged: Watch);

		public static readonly BindableProperty FormatCharactersProperty =
			BindableProperty.Create("FormatCharacters", typeof(string), typeof(MyEntry), null, propertyChanged: Watch);

		static void Watch(BindableObject bindable, object oldValue, object newValue)
		{
			if (!(bindable is Entry entry)) return;
			entry.TextChanged -= Enforce;
			entry.TextChanged += Enforce;
			Enforce(entry, null);
		}

		static void Enforce(object sender, TextChangedEventArgs e)
		{
			var entry = (Entry)sender;
			var text = entry.Text;
			var max = (int)entry.GetValue(MaxLengthProperty);
			if (max <= 0 || string.IsNullOrEmpty(text)) return;
			var format = (string)entry.GetValue(FormatCharactersProperty) ?? "";
			int count = 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (format.IndexOf(text[i]) >= 0) continue;
				if (++count > max)
				{
					entry.Text = text.Substring(0, i);
					return;
				}
			}
		}
	}
}
