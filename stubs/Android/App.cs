// Stand-in for Mono.Android's Android.App: activities, the application and services. The
// stand-in phone (Stubs.Phone) creates the activity and drives its lifecycle.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }

		public string[] Actions { get; }
		public string[] Categories { get; set; }
	}

	public class Application : ContextWrapper
	{
		public static Context Context => Stubs.Phone.Current?.Activity;
	}

	public class ActionBar : Java.Lang.Object
	{
		public bool ShowTitle { get; private set; } = true;

		public void SetDisplayShowTitleEnabled(bool show) => ShowTitle = show;

		public void SetIcon(Android.Graphics.Drawables.Drawable icon) { }
	}

	public class Activity : ContextWrapper
	{
		public Application Application { get; } = new Application();
		public ActionBar ActionBar { get; } = new ActionBar();
		public Android.Views.Window Window { get; } = new Android.Views.Window();
		public bool IsFinishing { get; private set; }

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnDestroy() { }

		public virtual void OnBackPressed() => Finish();

		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

		public virtual bool OnPrepareOptionsMenu(Android.Views.IMenu menu) => true;

		public void RunOnUiThread(Action action) => Xamarin.Forms.Device.BeginInvokeOnMainThread(action);

		public virtual void Finish()
		{
			IsFinishing = true;
			Stubs.Phone.Current?.AddLog("activity finished");
		}

		// Called by the stand-in phone, as Android's activity thread calls the lifecycle methods.
		internal void PerformCreate(Bundle bundle) => OnCreate(bundle);
		internal void PerformResume() { OnStart(); OnResume(); }
		internal void PerformPause() { OnPause(); OnStop(); }
	}

	public abstract class Service : ContextWrapper
	{
		public virtual void OnCreate() { }

		public virtual Android.OS.IBinder OnBind(Intent intent) => null;

		public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.NotSticky;

		public void StopSelf() => Stubs.Phone.Current?.AddLog("service stopped: " + GetType().FullName);
	}

	public enum StartCommandResult
	{
		NotSticky = 2,
		Sticky = 1
	}

	[Flags]
	public enum StartCommandFlags
	{
		None = 0
	}
}

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	/// <summary>Brings the app's generated resource ids up to date; on the stand-in phone they already are.</summary>
	public static class ResourceIdManager
	{
		public static void UpdateIdValues() { }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
	}
}
