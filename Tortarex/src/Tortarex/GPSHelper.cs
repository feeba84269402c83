using System;
using System.Threading.Tasks;
using Android.Locations;
using Android.OS;

namespace Tortarex
{
	// Menu function 11: while it runs, the phone's location goes to the app server (SaveGPSData)
	// as it changes, at most every gpsUpdServerInterval seconds. The module's menu item (the one
	// whose url is the server's) says whether it runs always or only while the app is in use; then
	// the activity resumes and stops it (GlobalVar.gpsHelper) as the app comes and goes.
	public class GPSHelper : Java.Lang.Object, ILocationListener
	{
		public Task Run(string serverUrl)
		{
			foreach (MenuDataItem itm in GlobalVar.mnuItemData)
			{
				if (itm.func == "11" && itm.url == serverUrl)
				{
					GlobalVar.gpsConfig = new DataStruc_GPSConfig
					{
						RequestAuthorizationType = itm.gpsAlwaysOn ? GlobalVar.enum_GPSAuthorizationType.AlwaysAuthorization : GlobalVar.enum_GPSAuthorizationType.WhenInUseAuthorization,
						LocationUpdate = true,
						gpsUpdServerInterval = itm.gpsUpdServerInterval
					};
				}
			}
			GlobalVar.gpsHelper = this;
			GlobalVar.mod11Enabled = true;
			ResumeLocationManager();
			return Task.CompletedTask;
		}

		public void ResumeLocationManager()
		{
			if (GlobalVar.IsLocationManagerStarted)
				return;
			GlobalVar.gLocMgr = (LocationManager)Xamarin.Forms.Forms.Context.GetSystemService(Android.Content.Context.LocationService);
			GlobalVar.gLocMgr.RequestLocationUpdates(LocationManager.GpsProvider, GlobalVar.gpsConfig.gpsUpdServerInterval * 1000L,
				GlobalVar.gpsConfig.gpsUpdServerDistanceMeter, this);
			GlobalVar.IsLocationManagerStarted = true;
		}

		public void Terminate()
		{
			if (GlobalVar.gLocMgr != null)
				GlobalVar.gLocMgr.RemoveUpdates(this);
			GlobalVar.IsLocationManagerStarted = false;
		}

		public void OnLocationChanged(Location location)
		{
			GlobalVar.gpsdata = new DataStruc_GPSData
			{
				DeviceUDID = GlobalVar.deviceId,
				GUIDMMSS = GlobalVar.GUIDMMSS,
				Altitude = location.Altitude,
				Longitude = location.Longitude,
				Latitude = location.Latitude,
				Course = location.Bearing,
				Speed = location.Speed,
				Timestamp = DateTimeOffset.FromUnixTimeMilliseconds(location.Time).UtcDateTime
			};
			GlobalJSon.getData(GlobalVar.gpsdata);
		}

		public void OnProviderDisabled(string provider) { }

		public void OnProviderEnabled(string provider) { }

		public void OnStatusChanged(string provider, Availability status, Bundle extras) { }
	}
}
