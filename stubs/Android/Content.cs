// Stand-in for Mono.Android's Android.Content, Android.Content.Res, Android.Content.PM,
// Android.Util and Android.Net.Uri: the context of the app on the stand-in phone. Intents that
// start activities or reach other apps are written to the device log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Android.Content
{
	public class Context : Java.Lang.Object
	{
		public const string NotificationService = "notification";
		public const string VibratorService = "vibrator";
		public const string ConnectivityService = "connectivity";
		public const string LocationService = "location";
		public const string TelephonyService = "phone";
		public const string WifiService = "wifi";

		public virtual Context ApplicationContext => Stubs.Phone.Current?.Activity ?? this;
		public virtual string PackageName => Stubs.DeviceProfile.Current.PackageName;
		public virtual PM.PackageManager PackageManager { get; } = new PM.PackageManager();
		public virtual Res.Resources Resources { get; } = new Res.Resources();
		public virtual Res.AssetManager Assets { get; } = new Res.AssetManager();
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
		public Java.Lang.Class Class => new Java.Lang.Class(GetType());

		/// <summary>System services the stand-ins provide, by name.</summary>
		public static readonly Dictionary<string, Func<Context, object>> SystemServices = new Dictionary<string, Func<Context, object>>
		{
			[VibratorService] = c => new Android.OS.Vibrator(),
			[ConnectivityService] = c => new Android.Net.ConnectivityManager(),
			[NotificationService] = c => new Android.App.NotificationManager(),
			[LocationService] = c => LocationManager
		};

		static readonly Android.Locations.LocationManager LocationManager = new Android.Locations.LocationManager();

		public virtual object GetSystemService(string name) =>
			SystemServices.TryGetValue(name, out var make) ? make(this) : null;

		public virtual void StartActivity(Intent intent) => Stubs.Phone.Current?.StartActivity(this, intent);

		public virtual ComponentName StartService(Intent intent) => Stubs.Phone.Current?.StartService(this, intent);

		public virtual void SendBroadcast(Intent intent) => Stubs.Phone.Current?.AddLog("broadcast: " + intent.Describe());
	}

	public class ContextWrapper : Context
	{
	}

	public class ContentResolver : Java.Lang.Object
	{
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName(string className) { ClassName = className; }

		public string ClassName { get; }
	}

	[Flags]
	public enum ActivityFlags
	{
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
		SingleTop = 0x20000000
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraHtmlText = "android.intent.extra.HTML_TEXT";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent() { }

		public Intent(string action) { Action = action; }

		public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

		public Intent(Context context, Type type) { Component = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string Type { get; private set; }
		public Type Component { get; }
		public ActivityFlags Flags { get; private set; }
		public IReadOnlyDictionary<string, object> Extras => extras;

		public Intent SetAction(string action) { Action = action; return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public Intent SetData(Android.Net.Uri uri) { Data = uri; return this; }
		public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
		public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, string[] value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, long value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, bool value) { extras[name] = value; return this; }
		public Intent PutExtra(string name, Java.Lang.Object value) { extras[name] = value; return this; }
		public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;

		public static Intent CreateChooser(Intent target, string title)
		{
			var chooser = new Intent(ActionChooser);
			chooser.PutExtra(ExtraIntent, target);
			chooser.PutExtra(ExtraTitle, title);
			return chooser;
		}

		/// <summary>One line for the device log: action, data, type, extras.</summary>
		public string Describe()
		{
			var parts = new List<string>();
			if (Component != null) parts.Add(Component.FullName);
			if (Action != null) parts.Add(Action);
			if (Data != null) parts.Add(Data.ToString());
			if (Type != null) parts.Add("type " + Type);
			foreach (var kv in extras)
			{
				var value = kv.Value is string[] list ? string.Join(",", list)
					: kv.Value is Intent inner ? "{" + inner.Describe() + "}" : kv.Value?.ToString();
				parts.Add(kv.Key.Replace("android.intent.extra.", "") + "=" + value);
			}
			return string.Join(" ", parts);
		}
	}
}

namespace Android.Content.PM
{
	public enum Permission
	{
		Granted = 0,
		Denied = -1
	}

	[Flags]
	public enum ConfigChanges
	{
		Locale = 4,
		Orientation = 128,
		ScreenSize = 1024
	}

	public enum PackageInfoFlags
	{
		None = 0
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName => Stubs.DeviceProfile.Current.AppVersionName;
		public int VersionCode => Stubs.DeviceProfile.Current.AppVersionCode;
		public string PackageName => Stubs.DeviceProfile.Current.PackageName;
	}

	public class PackageManager : Java.Lang.Object
	{
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo();

		public PackageInfo GetPackageInfo(string packageName, int flags) => new PackageInfo();
	}
}

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
	}

	/// <summary>The app's Assets folder, shipped beside the program.</summary>
	public class AssetManager : Java.Lang.Object
	{
		public Stream Open(string fileName) =>
			File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Assets", fileName));

		public string[] List(string path) =>
			Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Assets", path)).Select(Path.GetFileName).ToArray();
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public int WidthPixels => Stubs.DeviceProfile.Current.WidthPixels;
		public int HeightPixels => Stubs.DeviceProfile.Current.HeightPixels;
		public float Density => Stubs.DeviceProfile.Current.Density;
		public int DensityDpi => Stubs.DeviceProfile.Current.DensityDpi;
		public float ScaledDensity => Stubs.DeviceProfile.Current.Density;
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		readonly string text;

		Uri(string text) { this.text = text; }

		public static Uri Parse(string text) => new Uri(text);

		public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;

		public override string ToString() => text;
	}
}

namespace Java.Lang
{
	public class Class : Object
	{
		readonly System.Type type;

		public Class(System.Type type) { this.type = type; }

		public string Name => type.FullName;
		public string SimpleName => type.Name;
	}
}
