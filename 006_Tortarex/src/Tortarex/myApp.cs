using Xamarin.Forms;
using Tortarex;

namespace Tortarex
{
	public class myApp : Application
	{
		public myApp (ContentPage pg)
		{
			MainPage = pg;
		}
		public myApp (NavigationPage pg)
		{
			MainPage = pg;
		}
	}

	
}
