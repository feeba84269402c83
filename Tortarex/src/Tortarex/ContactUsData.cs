using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Tortarex
{
    // The rows of page_ContactUs: the contact list at the menu item's url, encrypted like the app's
    // other content, one ContactUsListViewItem a row (images as addresses, colours as hex codes).
    public static class ContactUsData
    {
        public static List<ContactUsListViewItem> GetData(string url)
        {
            try
            {
                using WebClient client = new WebClient();
                string strData = Encoding.UTF8.GetString(client.DownloadData(url));
                client.Dispose();
                strData = myEncryption.StringCipher.Decrypt(strData, "");
                return JsonConvert.DeserializeObject<List<ContactUsListViewItem>>(strData, new ValueConverter());
            }
            catch (Exception ex)
            {
                GlobalFunc.DisplayMessage("Contact us", ex.Message);
                return new List<ContactUsListViewItem>();
            }
        }

        class ValueConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => objectType == typeof(UriImageSource) || objectType == typeof(Color);

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                var text = (string)reader.Value;
                if (objectType == typeof(Color))
                    return GlobalFunc.HexColorCode2Color(text);
                return string.IsNullOrEmpty(text) ? null : new UriImageSource { Uri = new Uri(text) };
            }

            public override bool CanWrite => false;

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
        }
    }
}
