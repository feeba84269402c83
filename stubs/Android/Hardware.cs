// Stand-in for Mono.Android's Android.Hardware.Camera: its Size, which ComAlipay's
// DeviceInfo.CameraSizeComparator compares.
namespace Android.Hardware
{
	public sealed class Camera : Java.Lang.Object
	{
		public sealed class Size : Java.Lang.Object
		{
		}
	}
}
