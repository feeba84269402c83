/*
 * Handles incoming push messages by showing a system notification built from the title and alert
 * fields. If the app is not active, it adds the message's badge value to a stored unread count and
 * updates the launcher badge. If the app is active, it shows an in-app message instead.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Gms.Gcm;
using System;

using Tortarex;
using SydeVia;

namespace PNClientApp
{
	[Service(Exported = false), IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" })]
	public class MyGcmListenerService : GcmListenerService
	{
		public override void OnMessageReceived(string from, Bundle data)
		{
			try
			{
				string title = data.GetString("title");

				string message = data.GetString("alert");

    			SendNotification(title, message);

				// A missing or non-numeric badge counts as 0.
				int.TryParse(data.GetString("badge"), out int badgeNumber);

				if (!GlobalVar.IsAppActive)
				{
					GlobalVar.badgeCount = GlobalVar.badgeCount + badgeNumber;
					GlobalFunc.setBadge(this, GlobalVar.badgeCount);
				}
				else
				{
					GlobalFunc.DisplayMessage(title, message);
				}
			}
			catch (Exception ex)
			{
			}
		}

		void SendNotification(string title, string message)
		{
			var intent = new Intent(this, typeof(MainActivity));
			intent.AddFlags(ActivityFlags.ClearTop);
			var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot);
			var notificationBuilder = new Notification.Builder(this)
														.SetSmallIcon(Android.Resource.Drawable.SymDefAppIcon)
														.SetContentTitle(title)
														.SetContentText(message)
														.SetAutoCancel(true)
														.SetContentIntent(pendingIntent);

			var notificationManager = (NotificationManager)GetSystemService(Context.NotificationService);

			// The fixed id 0 makes each new notification replace the previous one.
			notificationManager.Notify(0, notificationBuilder.Build());
		}
	}
}
