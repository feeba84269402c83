// Stand-in for Google Play services (Xamarin.GooglePlayServices.Base and .Gcm): availability comes
// from the device profile, InstanceID gives this device's token for a sender, topic subscriptions
// go to the device log, the device's `push` command hands a message to the app's
// GcmListenerService and its `token` command renews the token and tells the app's
// InstanceIDListenerService (stubs/Phone/Phone.cs).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common
{
	public static class ConnectionResult
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;
	}

	public static class GooglePlayServicesUtil
	{
		public static int IsGooglePlayServicesAvailable(Context context) =>
			Stubs.DeviceProfile.Current.PlayServicesAvailable ? ConnectionResult.Success : ConnectionResult.ServiceMissing;

		public static bool IsUserRecoverableError(int errorCode) => errorCode == ConnectionResult.ServiceMissing;

		public static string GetErrorString(int errorCode) =>
			errorCode == ConnectionResult.Success ? "SUCCESS" : errorCode == ConnectionResult.ServiceMissing ? "SERVICE_MISSING" : "UNKNOWN_ERROR_CODE";
	}
}

namespace Android.Gms.Gcm
{
	public static class GoogleCloudMessaging
	{
		public const string InstanceIdScope = "GCM";
	}

	/// <summary>The app's receiver of push messages.</summary>
	public abstract class GcmListenerService : Android.App.Service
	{
		public virtual void OnMessageReceived(string from, Bundle data) { }
	}

	public class GcmPubSub
	{
		GcmPubSub() { }

		public static GcmPubSub GetInstance(Context context) => new GcmPubSub();

		public void Subscribe(string registrationToken, string topic, Bundle extras)
		{
			if (string.IsNullOrEmpty(registrationToken)) throw new ArgumentException("Invalid appInstanceToken");
			if (topic == null || !topic.StartsWith("/topics/")) throw new ArgumentException("Invalid topic name: " + topic);
			Stubs.Phone.Current?.AddLog("gcm: subscribed to " + topic);
		}
	}
}

namespace Android.Gms.Gcm.Iid
{
	public class InstanceID
	{
		InstanceID() { }

		public static InstanceID GetInstance(Context context) => new InstanceID();

		/// <summary>This app's token on this device for the sender: the same until the app's identity changes or the token is renewed.</summary>
		public string GetToken(string authorizedEntity, string scope, Bundle extras)
		{
			if (string.IsNullOrEmpty(authorizedEntity)) throw new IOException("INVALID_SENDER");
			var profile = Stubs.DeviceProfile.Current;
			using (var sha = SHA256.Create())
			{
				var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(profile.AndroidId + "|" + profile.PackageName + "|" + authorizedEntity + "|" + scope
					+ (profile.PushTokenRenewals > 0 ? "|" + profile.PushTokenRenewals : "")));
				return Convert.ToBase64String(hash).TrimEnd('=').Replace('+', '-').Replace('/', '_');
			}
		}
	}

	/// <summary>The app's receiver of token refreshes.</summary>
	public abstract class InstanceIDListenerService : Android.App.Service
	{
		public virtual void OnTokenRefresh() { }
	}
}
