// Stand-in for the Android support library's DrawableCompat (Xamarin.Android.Support.Compat): a
// tint set on a drawable stays with it and shows where the screen describes the drawable.
namespace Android.Support.V4.Graphics.Drawable
{
	public static class DrawableCompat
	{
		public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;

		public static void SetTint(Android.Graphics.Drawables.Drawable drawable, Android.Graphics.Color tint) => drawable.Tint = tint;
	}
}

// Namespaces of Mono.Android and the support libraries that the app imports and uses nothing of:
// they only have to exist.
namespace Android.Telephony { static class Namespace { } }
namespace Android.Text { static class Namespace { } }
namespace Android.App.Job { static class Namespace { } }
namespace Android.Support.V4.Content { static class Namespace { } }
namespace Android.Support.V4.App { static class Namespace { } }
namespace Android.Support.V7 { static class Namespace { } }
namespace Org.Json { static class Namespace { } }
