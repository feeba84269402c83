// The Android side of AlipayLib: pays an order through the Alipay SDK's pay call and hands back
// the SDK's result text.
using System.Threading.Tasks;
using Com.Alipay.Sdk.App;
using Xamarin.Forms;

[assembly: Dependency(typeof(AlipayLib.Droid.AlipayServiceDroid))]
namespace AlipayLib.Droid
{
    public class AlipayServiceDroid : AlipayService
    {
        protected override Task<string> PayInternalAsync(string orderInfo, string urlScheme)
        {
            return Task.Run(() => new PayTask((Android.App.Activity)Forms.Context).Pay(orderInfo, true));
        }
    }
}
