// Stand-in for Exx.Services, the shared library of the app's maker (not served anywhere): its
// start-up call. The Android parts (IPlatformRelated's implementation, BadgeDrawer) work on the
// activity given here.
using System.Reflection;
using Android.App;

namespace Exx.Services
{
	public static class Services
	{
		public static Activity Activity { get; private set; }

		public static void Init(Assembly appAssembly, Activity activity) => Activity = activity;
	}
}
