/*
 * Application that applies LoginModule styles to itself, then shows the given content or
 * navigation page.
 */
using Xamarin.Forms;
using Tortarex;

namespace Tortarex
{
	public class myApp : Application
	{
		public myApp (ContentPage pg)
		{
			LoginModule.Styles.Setup (this);
			MainPage = pg;
		}
		public myApp (NavigationPage pg)
		{
			LoginModule.Styles.Setup (this);
			MainPage = pg;
		}
	}

	
}
