// Stand-in for Mono.Android's Android.Locations: the location manager reports the device profile's
// position to a listener on the main thread, at once and then, every minTime, when the position has
// moved by minDistance (a test or the profile moves the phone). Location permission is needed.
using System;
using Android.OS;

namespace Android.Locations
{
	public enum Availability
	{
		OutOfService = 0,
		TemporarilyUnavailable = 1,
		Available = 2
	}

	public interface ILocationListener : Android.Runtime.IJavaObject
	{
		void OnLocationChanged(Location location);
		void OnProviderDisabled(string provider);
		void OnProviderEnabled(string provider);
		void OnStatusChanged(string provider, Availability status, Bundle extras);
	}

	public class Location : Java.Lang.Object
	{
		public Location(string provider) { Provider = provider; }

		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public double Altitude { get; set; }
		public float Bearing { get; set; }
		public float Speed { get; set; }
		/// <summary>UTC time of the fix in milliseconds since 1970.</summary>
		public long Time { get; set; }

		public float DistanceTo(Location other)
		{
			const double R = 6371000;
			double dLat = (other.Latitude - Latitude) * Math.PI / 180, dLon = (other.Longitude - Longitude) * Math.PI / 180;
			double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(Latitude * Math.PI / 180) * Math.Cos(other.Latitude * Math.PI / 180) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
			return (float)(R * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
		}
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";

		readonly System.Collections.Generic.List<ILocationListener> listeners = new System.Collections.Generic.List<ILocationListener>();

		public bool IsProviderEnabled(string provider) => Stubs.DeviceProfile.Current.GpsOn || provider != GpsProvider;

		public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
		{
			if (!Stubs.DeviceProfile.Current.GrantedPermissions.Contains("Location"))
				throw new System.Security.SecurityException("\"" + provider + "\" location provider requires ACCESS_FINE_LOCATION permission.");
			listeners.Remove(listener);
			listeners.Add(listener);
			Stubs.Phone.Current?.AddLog($"location: {provider} updates every {minTime / 1000.0} s or {minDistance} m");
			Location last = null;
			bool Report()
			{
				if (!listeners.Contains(listener)) return false;
				var fix = Fix(provider);
				if (last == null || last.DistanceTo(fix) >= minDistance)
				{
					last = fix;
					listener.OnLocationChanged(fix);
				}
				return true;
			}
			var loop = Stubs.Phone.Current.Loop;
			loop.Post(() => { if (Report()) loop.StartTimer(TimeSpan.FromMilliseconds(Math.Max(minTime, 1000)), Report); });
		}

		public void RemoveUpdates(ILocationListener listener)
		{
			if (listeners.Remove(listener)) Stubs.Phone.Current?.AddLog("location: updates stopped");
		}

		static Location Fix(string provider)
		{
			var profile = Stubs.DeviceProfile.Current;
			return new Location(provider)
			{
				Latitude = profile.Latitude, Longitude = profile.Longitude, Altitude = profile.Altitude,
				Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()
			};
		}
	}
}
