// Stand-in for the Alipay SDK's pay call (com.alipay.sdk.app.PayTask): billing is not rebuilt.
// Pay writes the order to the device log and answers, in the SDK's result text, with a payment
// the user did not complete (6001, cancelled). Only tests set ResultStatus to another code, such
// as 9000 (paid).
namespace Com.Alipay.Sdk.App
{
	public class PayTask
	{
		/// <summary>The result code every payment answers with; tests alone change it.</summary>
		public static string ResultStatus { get; set; } = "6001";

		public PayTask(Android.App.Activity activity) { }

		public string Pay(string orderInfo, bool isShowPayLoading)
		{
			var status = ResultStatus;
			Stubs.Phone.Current?.AddLog("alipay: pay " + orderInfo + " -> " + status);
			return "resultStatus={" + status + "};memo={" + (status == "6001" ? "cancelled by the user" : "") + "};result={"
				+ (status == "9000" ? orderInfo + "&success=\"true\"" : "") + "}";
		}
	}
}
