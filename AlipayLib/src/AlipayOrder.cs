/*
 * Builds the order string for an Alipay payment request. ToString() turns the set properties into
 * key="value" pairs joined by '&'. ToString(privateKey) signs that string through the platform
 * IRSACryptoService and appends the signature and sign type. Optional fields that are not set are
 * left out rather than sent empty.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Xamarin.Forms;

namespace AlipayLib
{
    public class AlipayOrder
    {
        public string Partner { get; set; }
        public string SellerID { get; set; }
        public string OutTradeNo { get; set; }
        public float? TotalFee { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Service { get; set; }
        public string NotifyURL { get; set; }
        public int? GoodsType { get; set; }
        public bool? RnCheck { get; set; }
        public string AppID { get; set; }
        public string AppEnv { get; set; }
        public string InputCharset { get; set; } = "utf-8";
        public int PaymentType { get; set; } = 1;
        public string ItBPay { get; set; }
        public string ShowURL { get; set; }
        /// <summary>
        /// Extra raw pairs are copied in after all the named fields, so a key here replaces the
        /// same key set by a property.
        /// </summary>
        public IDictionary<string, string> OutContext { get; } = new Dictionary<string, string>();

        public override string ToString()
        {
            // config params
            var context = new Dictionary<string, string>();
            // Each optional string is added only when it has non-whitespace text, so null, empty
            // or blank values produce no key.
            if (!string.IsNullOrWhiteSpace(Partner))
                context["partner"] = Partner;
            if (!string.IsNullOrWhiteSpace(SellerID))
                context["seller_id"] = SellerID;
            if (!string.IsNullOrWhiteSpace(OutTradeNo))
                context["out_trade_no"] = OutTradeNo;
            if (!string.IsNullOrWhiteSpace(Subject))
                context["subject"] = Subject;
            if (!string.IsNullOrWhiteSpace(Body))
                context["body"] = Body;
            if (TotalFee != null)
                context["total_fee"] = TotalFee.Value.ToString(CultureInfo.InvariantCulture);
            if (!string.IsNullOrWhiteSpace(NotifyURL))
                context["notify_url"] = NotifyURL;
            if (!string.IsNullOrWhiteSpace(Service))
                context["service"] = Service;

            // These two keys are always present, with the defaults 1 and utf-8 unless changed.
            context["payment_type"] = PaymentType.ToString();
            context["_input_charset"] = InputCharset;

            if (!string.IsNullOrWhiteSpace(ItBPay))
                context["it_b_pay"] = ItBPay;
            if (!string.IsNullOrWhiteSpace(ShowURL))
                context["show_url"] = ShowURL;
            if (!string.IsNullOrWhiteSpace(AppID))
                context["app_id"] = AppID;
            if (!string.IsNullOrWhiteSpace(AppEnv))
                context["appenv"] = AppEnv;
            if (GoodsType != null)
                context["goods_type"] = GoodsType.ToString();
            if (RnCheck != null)
                context["rn_check"] = RnCheck.Value ? "T" : "F";

            foreach (var kvp in OutContext)
                context[kvp.Key] = kvp.Value;

            // Each value is wrapped in double quotes, for example subject="Book"&total_fee="9.9".
            return string.Join("&", context.Select(kvp => kvp.Key + "=\"" + kvp.Value + "\""));
        }

        public string ToString(string privateKey)
        {
            var content = ToString();
            // The signature covers exactly the unsigned string, so the sign fields may be appended
            // only after signing. The RSA implementation is supplied by the platform through
            // DependencyService.
            var sign = DependencyService.Get<IRSACryptoService>().Sign(content, privateKey);
            sign = WebUtility.UrlEncode(sign);
            content += "&sign=\"" + sign + "\"&sign_type=\"RSA\"";
            return content;
        }
    }
}
