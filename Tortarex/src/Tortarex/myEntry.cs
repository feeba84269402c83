/*
 * Entry that marks invalid input with a yellow background until its text next changes.
 */
using Xamarin.Forms;

namespace Tortarex
{
	public class myEntry : Entry
	{
		public myEntry()
		{
			this.TextChanged += (object sender, TextChangedEventArgs e) => {
				ClearContentError();
			};
		}

		public void IsContentError ()
		{
			this.BackgroundColor = Color.Yellow;
		}

		public void ClearContentError ()
		{
			this.BackgroundColor = Color.Default;
		}
	}
}
