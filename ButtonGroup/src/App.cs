/*
 * Starts the app with a main page built on a new view model. The start, sleep and resume handlers
 * do nothing.
 */
using Xamarin.Forms;

namespace ButtonGroup
{
	public class App : Application
	{
		public App ()
		{
            // The root page of your application
		    MainPage = new MainPage(new MainPageViewModel());
		}

		protected override void OnStart ()
		{
			// Handle when your app starts
		}

		protected override void OnSleep ()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume ()
		{
			// Handle when your app resumes
		}
	}
}
