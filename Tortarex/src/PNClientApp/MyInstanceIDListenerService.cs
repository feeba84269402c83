/*
 * When the push token is refreshed, starts RegistrationIntentService so that a new token is
 * fetched, reported and subscribed again.
 */
using Android.App;
using Android.Content;
using Android.Gms.Gcm.Iid;

namespace PNClientApp
{
	[Service(Exported = false), IntentFilter(new[] { "com.google.android.gms.iid.InstanceID" })]
	class MyInstanceIDListenerService : InstanceIDListenerService
	{
		public override void OnTokenRefresh()
		{
			var intent = new Intent(this, typeof(RegistrationIntentService));
			StartService(intent);
		}
	}
}
