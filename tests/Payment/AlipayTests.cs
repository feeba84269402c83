using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using Tests.Shop;
using Tests.Support;
using Xunit;

namespace Tests.Payment
{
	// Pay now's order page (app 140) and its mbzmod:alipay? link: the order signed with the
	// merchant's key, paid through the Alipay SDK (its stand-in answers unpaid unless a test says
	// otherwise), the result reported to the server, shown, and the page closed.
	public class AlipayTests
	{
		// the public key of the merchant in stubs/Server/data/shop.json
		const string MerchantPublicKey = "MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCgOth7Xv+MWZgsCHrpKRV6r6IqpYUEpMONSJb+tRkscTAyROZthDumn8ilRwqWxyrLVhBvbZthXgUFahAYi8oDGvOA2udZZ5gPdWvmO85C0AZRzk0G2Q2dMzyxtxXUd6Vw75TP3353k0UxIi4lQehdNaQoElHzosOM27Wxu2Ls3QIDAQAB";

		static string PayForTheCart(ShopPhone app, out string docNo)
		{
			app.Tap("ecButton \"Deals\"", "=== Deals ===");
			app.Do("tap 5");    // + gift box
			app.Do("tap 10");   // + tea pot
			app.Do("tool 2", "=== My cart ===");
			var screen = app.Tap("ecButton \"Pay now\"", "link[Pay with Alipay]");
			docNo = Regex.Match(screen, "&docno=(\\w+)").Groups[1].Value;
			Links.LinksPage.Follow(app.Phone, screen, "Pay with Alipay");
			return app.Until(s => s.Contains("dialog: [alert] Alipay"));
		}

		static bool Reported(string docNo, string status) =>
			System.Threading.SpinWait.SpinUntil(() => Backend.Console.Contains("Payment status of " + docNo + ": " + status), 2000);

		static long CartCount(ShopPhone app) => app.Phone.Loop.Invoke(() => Tortarex.GlobalVar.clsCartManager.getQtyInCart("104"));

		[Fact]
		public void CheckoutLinkPaysTheSignedOrderAndKeepsTheCartWhenUnpaid()
		{
			using var app = new ShopPhone();
			var screen = PayForTheCart(app, out var docNo);
			Assert.Contains("dialog: [alert] Alipay: 6001", screen);
			Assert.Contains("=== My cart ===", screen);
			Assert.True(Reported(docNo, "6001"));
			Assert.Equal(2, CartCount(app));
			Assert.IsType<AlipayLib.Droid.AlipayServiceDroid>(AlipayLib.AlipayService.Instance);

			var order = app.Phone.Log.Single(l => l.StartsWith("alipay: pay ")).Substring("alipay: pay ".Length);
			var signed = order.Substring(0, order.IndexOf("&sign=\""));
			Assert.Contains("out_trade_no=\"" + docNo + "\"&subject=\"Order_" + docNo + "\"&body=\"2_items\"&total_fee=\"75\"", signed);
			var sign = WebUtility.UrlDecode(Regex.Match(order, "&sign=\"([^\"]*)\"&sign_type=\"RSA\"").Groups[1].Value);
			using var rsa = RSA.Create();
			rsa.ImportSubjectPublicKeyInfo(Convert.FromBase64String(MerchantPublicKey), out _);
			Assert.True(rsa.VerifyData(Encoding.UTF8.GetBytes(signed), Convert.FromBase64String(sign), HashAlgorithmName.SHA1, RSASignaturePadding.Pkcs1));
		}

		[Fact]
		public void APhoneWritingDecimalCommasAddsAndPaysTheRightAmounts()
		{
			using var app = new ShopPhone(profile: new Stubs.DeviceProfile { Locale = "de-DE" });
			app.Tap("banner1.png", "=== Green tea ===");
			app.Tap("Label \"M\"");
			Assert.Contains("ecLabel \"¥12,50\"", app.Tap("ecButton \"Add to cart\""));   // the price of the addcart link
			app.Do("tool 2", "=== My cart ===");
			var screen = app.Tap("ecButton \"Pay now\"", "link[Pay with Alipay]");
			Links.LinksPage.Follow(app.Phone, screen, "Pay with Alipay");
			app.Until(s => s.Contains("dialog: [alert] Alipay"));
			Assert.Contains("&total_fee=\"12.5\"&", app.Phone.Log.Single(l => l.StartsWith("alipay: pay ")));
		}

		[Fact]
		public void PaidOrderClearsTheCart()
		{
			Com.Alipay.Sdk.App.PayTask.ResultStatus = "9000";
			try
			{
				using var app = new ShopPhone();
				var screen = PayForTheCart(app, out var docNo);
				Assert.Contains("dialog: [alert] Alipay: 9000", screen);
				Assert.True(Reported(docNo, "9000"));
				Assert.Equal(0, CartCount(app));
			}
			finally
			{
				Com.Alipay.Sdk.App.PayTask.ResultStatus = "6001";
			}
		}
	}
}
