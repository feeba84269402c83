// Stand-in for Xamarin.Forms.Maps: Map is a Forms View holding its pins and the region it shows;
// the device screen prints both on the map's line.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Xamarin
{
	public static class FormsMaps
	{
		public static bool IsInitialized { get; private set; }

		public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) => IsInitialized = true;
	}
}

namespace Xamarin.Forms.Maps
{
	public enum MapType
	{
		Street
	}

	public enum PinType
	{
		SavedPin
	}

	public struct Position
	{
		public Position(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.#####}, {1:0.#####})", Latitude, Longitude);
	}

	public struct Distance
	{
		public Distance(double meters) { Meters = meters; }

		public double Meters { get; }

		public static Distance FromMeters(double meters) => new Distance(meters);
	}

	public class MapSpan
	{
		MapSpan(Position center, Distance radius)
		{
			Center = center;
			Radius = radius;
		}

		public Position Center { get; }
		public Distance Radius { get; }

		public static MapSpan FromCenterAndRadius(Position center, Distance radius) => new MapSpan(center, radius);
	}

	public class Pin
	{
		public PinType Type { get; set; }
		public Position Position { get; set; }
		public string Label { get; set; }
		public string Address { get; set; }
	}

	public class Map : View, Stubs.IScreenText
	{
		public bool IsShowingUser { get; set; }
		public MapType MapType { get; set; }
		public IList<Pin> Pins { get; } = new ObservableCollection<Pin>();
		MapSpan region;

		public void MoveToRegion(MapSpan mapSpan) => region = mapSpan;

		public string ScreenText =>
			"map " + MapType + (IsShowingUser ? ", showing the user" : "")
			+ (region == null ? "" : ", region " + region.Center + string.Format(CultureInfo.InvariantCulture, " radius {0:0} m", region.Radius.Meters))
			+ "; pins: " + (Pins.Count == 0 ? "none" : string.Join("; ", Pins.Select(p => p.Type + " \"" + p.Label + "\" " + p.Position + (string.IsNullOrEmpty(p.Address) ? "" : " " + p.Address))));
	}
}
