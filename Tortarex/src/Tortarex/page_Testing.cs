/*
 * Test page with a single button that builds a fixed Alipay order and passes it to
 * AlipayService.Instance.PayAsync, showing the message of any exception in a dialog.
 */
using System;
using Xamarin.Forms;
using Exx.Services;
using Exx.Services.Droid;
using AlipayLib;
using TallaRia;
using Xamarin.Forms.Maps;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
namespace Tortarex
{
	public class page_Testing : ContentPage
	{
		protected override void OnAppearing ()
		{
			base.OnAppearing ();
		}
		/// <summary>
		/// Neither argument is used; the page content is just the pay button.
		/// </summary>
		public page_Testing (MenuDataItem mnuItem, bool renewApp)
		{
			Xamarin.Forms.Button btn1 = new Xamarin.Forms.Button { Text = "Pay now!!!" };

			btn1.Clicked += (sender, e) => {
				#region "alipay code"
				AlipayOrder ao = new AlipayOrder ()
				{ 
					Partner = "YOUR_ALIPAY_PARTNER_ID"
					, SellerID = "YOUR_ALIPAY_PARTNER_ID"
					, Service = "mobile.securitypay.pay"
					, OutTradeNo = "123"
					, TotalFee = 1.0f
					, NotifyURL = "http://notify.payment.example"
					, ItBPay = "10m"
					, Subject = "Testing"
					, Body = "Testing body"
					, AppID = "YOUR_ALIPAY_APP_ID"
					, ShowURL = "m.alipay.com"
					, AppEnv = "system=iOS^version=1.0"
					, RnCheck = false
					, GoodsType = 1
					, PaymentType = 1
				};
				if (AlipayService.Instance == null)
					GlobalFunc.DisplayMessage ("Sorry!!!", "AlipayService.Instance is null");

				// PayAsync is not awaited, so this catch only sees exceptions thrown before the
				// call returns.
				try{
				AlipayService.Instance.PayAsync(
					ao, "YOUR_ALIPAY_PRIVATE_KEY",
					"alipayresp");
				} catch(Exception ex){
					GlobalFunc.DisplayMessage ("Error", ex.Message);
				}
				#endregion
			};

			this.Content = btn1;
		}
		/// <summary>
		/// Ignores both arguments and always returns an empty StackLayout.
		/// </summary>
		public static Layout getLayout (MenuDataItem mnuItem, bool renewApp)
		{
			return new StackLayout();
		}



	}

	public class page_Testing2 : ContentPage
	{
		public page_Testing2 ()
		{
		}
	}
}
