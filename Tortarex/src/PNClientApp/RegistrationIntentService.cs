/*
 * Gets a push token from Google Play services' InstanceID for the configured sender IDs and
 * reports it, with the device ID, to the app server through GlobalJSon.getData. It then subscribes
 * the token to a topic named after GlobalVar.APPID. The work runs on the IntentService worker
 * thread, and the static lock keeps two registrations from overlapping.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Gms.Gcm;
using Android.Gms.Gcm.Iid;
using Tortarex;

namespace PNClientApp
{
	[Service(Exported = false)]
	class RegistrationIntentService : IntentService
	{
		static object locker = new object();

		public RegistrationIntentService() : base("RegistrationIntentService") { }

		protected override void OnHandleIntent(Intent intent)
		{
			try
			{
				lock (locker)
				{
					var instanceID = InstanceID.GetInstance(this);
					var token = instanceID.GetToken(GlobalVar.StartUp.PNSenderIDs, GoogleCloudMessaging.InstanceIdScope, null);

					SendRegistrationToAppServer(token);
					Subscribe(token);
				}
				return;
			}
			catch(Exception e)
			{
			}
		}

		void SendRegistrationToAppServer(string token)
		{
			// The token is stored globally before the request, so it is kept even if sending
			// fails.
			GlobalVar.APNSDeviceToken = token;
			try
			{
				GlobalJSon.getData(new DataStruc_RegAPNS
				{
					DeviceUDID = GlobalVar.deviceId,
					APNSDeviceToken = GlobalVar.APNSDeviceToken,
					GUIDMMSS = GlobalVar.GUIDMMSS 
				});
			}
			catch(Exception ex)
			{
			}
		}

		void Subscribe(string token)
		{
			try
			{
				var pubSub = GcmPubSub.GetInstance(this);
				pubSub.Subscribe(token, "/topics/" + GlobalVar.APPID, null);
			}
			catch (Exception ex)
			{
			}
		}
	}
}
