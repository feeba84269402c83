// Stand-in for Xamarin.Forms.Platform.Android's Forms class, activities and extension methods:
// Forms.Init puts the headless platform of the stand-in phone under Xamarin.Forms.
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Stubs;

namespace Xamarin.Forms
{
	public enum AndroidTitleBarVisibility
	{
		Default,
		Never
	}

	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target) { }

		public ExportRendererAttribute(Type handler, Type target, Type[] supportedVisuals) : base(handler, target, supportedVisuals) { }
	}

	public static class Forms
	{
		public static Context Context { get; private set; }

		public static bool IsInitialized { get; private set; }

		public static AndroidTitleBarVisibility TitleBarVisibility { get; private set; }

		public static void Init(Context activity, Bundle bundle)
		{
			Context = activity;
			HeadlessPlatformServices.Install(activity.GetType().Assembly);
			IsInitialized = true;
		}

		public static void SetTitleBarVisibility(AndroidTitleBarVisibility visibility) => TitleBarVisibility = visibility;

		public static void SetTitleBarVisibility(Activity activity, AndroidTitleBarVisibility visibility) => TitleBarVisibility = visibility;
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid(this Color color)
		{
			if (color.IsDefault) return global::Android.Graphics.Color.Transparent;
			return new global::Android.Graphics.Color((int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255), (int)(color.A * 255));
		}
	}

	/// <summary>The activity that hosts a Xamarin.Forms application on the phone.</summary>
	public class FormsApplicationActivity : Activity
	{
		protected void LoadApplication(Application application)
		{
			if (application == null) throw new ArgumentNullException(nameof(application));
			Phone.Current.LoadApplication(application);
		}

		bool started;

		protected override void OnResume()
		{
			base.OnResume();
			var application = Phone.Current?.Application;
			if (application == null) return;
			if (started) application.SendResume();
			else application.SendStart();
			started = true;
		}

		protected override void OnPause()
		{
			Phone.Current?.Application?.SendSleep();
			base.OnPause();
		}

		public override void OnBackPressed() => base.OnBackPressed();
	}

	public class FormsAppCompatActivity : FormsApplicationActivity
	{
	}
}
