// Stand-in for Mono.Android's system services and dialogs: the vibrator, the network state,
// notifications, alert dialogs, the android id (Settings.Secure), bound and intent services. Their
// effect goes to the stand-in phone: dialogs to its screen, vibrations and notifications to its
// log; values come from the device profile.
using System;
using System.Threading.Tasks;
using Android.Content;

namespace Android.OS
{
	public interface IBinder : Android.Runtime.IJavaObject
	{
	}

	public class Vibrator : Java.Lang.Object
	{
		public bool HasVibrator => true;

		public void Vibrate(long milliseconds) => Stubs.Phone.Current?.AddLog("vibrate " + milliseconds + " ms");
	}
}

namespace Android.Net
{
	public class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected => Stubs.DeviceProfile.Current.NetworkConnected;
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		/// <summary>The network in use, or null when the phone has none.</summary>
		public NetworkInfo ActiveNetworkInfo => Stubs.DeviceProfile.Current.NetworkConnected ? new NetworkInfo() : null;
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			public static string GetString(ContentResolver resolver, string name) =>
				name == AndroidId ? Stubs.DeviceProfile.Current.AndroidId : null;
		}
	}
}

namespace Android
{
	public static class Resource
	{
		public static class Drawable
		{
			public const int SymDefAppIcon = 17301651;
		}
	}
}

namespace Android.App
{
	public class IntentService : Service
	{
		public IntentService(string name) { }

		protected virtual void OnHandleIntent(Intent intent) { }

		// The work runs on the service's worker thread; the service stops itself when it is done.
		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			Task.Run(() =>
			{
				OnHandleIntent(intent);
				StopSelf();
			});
			return StartCommandResult.NotSticky;
		}
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 0x40000000,
		UpdateCurrent = 0x08000000
	}

	public class PendingIntent : Java.Lang.Object
	{
		PendingIntent(Intent intent) { Intent = intent; }

		public Intent Intent { get; }

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
	}

	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
		Vibrate = 2,
		Lights = 4
	}

	public class Notification : Java.Lang.Object
	{
		public string Title, Text;
		public NotificationDefaults Defaults;
		public PendingIntent ContentIntent;

		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification();

			public Builder(Context context) { }

			public Builder SetSmallIcon(int icon) => this;
			public Builder SetContentTitle(string title) { notification.Title = title; return this; }
			public Builder SetContentText(string text) { notification.Text = text; return this; }
			public Builder SetAutoCancel(bool autoCancel) => this;
			public Builder SetDefaults(NotificationDefaults defaults) { notification.Defaults = defaults; return this; }
			public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Notification Build() => notification;
		}
	}

	public class NotificationManager : Java.Lang.Object
	{
		public void Notify(int id, Notification notification) =>
			Stubs.Phone.Current?.AddLog($"notification {id}: {notification.Title}: {notification.Text}"
				+ (notification.Defaults == 0 ? "" : " (" + notification.Defaults + ")")
				+ (notification.ContentIntent == null ? "" : " -> " + notification.ContentIntent.Intent.Describe()));
	}

	/// <summary>An alert shown on the phone's screen; the user's `answer` presses its button and dismisses it.</summary>
	public class AlertDialog : Java.Lang.Object
	{
		string title, message, button = "OK";
		EventHandler<DialogClickEventArgs> onClick;

		AlertDialog() { }

		public event EventHandler DismissEvent;

		public void SetTitle(string text) => title = text;
		public void SetMessage(string text) => message = text;
		public void SetIcon(int icon) { }

		public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
		{
			button = text;
			onClick = handler;
		}

		public void Show() => Stubs.Phone.Current.Ask("alert", title, message, new[] { button }, answer =>
		{
			onClick?.Invoke(this, new DialogClickEventArgs(-1));
			DismissEvent?.Invoke(this, EventArgs.Empty);
		});

		public class Builder : Java.Lang.Object
		{
			public Builder(Context context) { }

			public AlertDialog Create() => new AlertDialog();
		}
	}

	/// <summary>A progress (busy) dialog over the app: the device log tells when it shows and when it closes.</summary>
	public class ProgressDialog : Java.Lang.Object
	{
		public ProgressDialog(Context context) { }

		public bool Indeterminate { get; set; }
		public Android.Views.Window Window { get; } = new Android.Views.Window();

		public void SetCancelable(bool cancelable) { }

		public void Show() => Stubs.Phone.Current?.AddLog("progress dialog shown" + (Window.Background is Android.Graphics.Drawables.ColorDrawable c && c.Color.A == 0 ? " (spinner only)" : ""));

		public void Dismiss() => Stubs.Phone.Current?.AddLog("progress dialog closed");
	}
}

namespace Android.Content
{
	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }

		public int Which { get; }
	}
}
