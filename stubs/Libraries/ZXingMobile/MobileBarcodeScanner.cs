// Stand-in for ZXing.Net.Mobile's scanner (ZXing.Mobile), on the real ZXing.Net Result and
// BarcodeFormat. The camera is the user: Scan asks on the device screen for the text of the code
// in front of the camera; an empty answer is the Cancel button.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ZXing.Mobile
{
	public class MobileBarcodeScanningOptions
	{
		public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
		public bool TryHarder { get; set; }
	}

	public class MobileBarcodeScanner
	{
		public static void Initialize(Android.App.Application application) { }

		public string CancelButtonText { get; set; } = "Cancel";
		public string FlashButtonText { get; set; } = "Flash";

		public void AutoFocus() { }

		public Task<Result> Scan(MobileBarcodeScanningOptions options)
		{
			var format = options?.PossibleFormats?.Count > 0 ? options.PossibleFormats[0] : BarcodeFormat.QR_CODE;
			var done = new TaskCompletionSource<Result>();
			Stubs.Phone.Current.Ask("scan", "Camera: the text of the " + format + " code",
				"buttons " + CancelButtonText + " (empty answer), " + FlashButtonText, null, text =>
					done.TrySetResult(string.IsNullOrEmpty(text) ? null
						: new Result(text, Encoding.UTF8.GetBytes(text), new ResultPoint[0], format)));
			return done.Task;
		}
	}
}
