/*
 * Sends login, forgotten-password and two-step registration requests to the web service and
 * returns typed replies. Each getData overload serialises its request to JSON, passes it with its
 * message type to GetJSonDataAsync and deserialises the decrypted answer. GlobalVar holds the base
 * URL, cipher key, default language and message-type codes that this call uses.
 */
using System;
using System.Dynamic;
using System.Net;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Provider;
using Android.Support.V4.Content;
using Android.Views;
using Tortarex.LoginService;
using ModernHttpClient;
using Newtonsoft.Json;
using Plugin.Permissions;
using StringCipher = myEncryption.StringCipher;
namespace Tortarex.LoginService
{
    public static class GlobalJSon
    {
        /// <summary>
        /// Each overload returns null on any failure, whether transport, decryption or JSON, so
        /// callers must treat null as an unsuccessful request.
        /// </summary>
        public static async Task<DataStruc_NLoginResp> getData(DataStruc_NLoginReq req)
        {
            try
            {
                // A null string from GetJSonDataAsync makes DeserializeObject throw, which the
                // catch turns into null.
                return JsonConvert.DeserializeObject<DataStruc_NLoginResp>(await GetJSonDataAsync(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.NLogin).ConfigureAwait(false));
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public static async Task<DataStruc_NForgotPwResp> getData(DataStruc_NForgotPwReq req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_NForgotPwResp>(await GetJSonDataAsync(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.NForgotPw).ConfigureAwait(false));
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public static async Task<DataStruc_NReg1Resp> getData(DataStruc_NReg1Req req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_NReg1Resp>(await GetJSonDataAsync(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.NReg1).ConfigureAwait(false));
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        public static async Task<DataStruc_NReg2Resp> getData(DataStruc_NReg2Req req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_NReg2Resp>(await GetJSonDataAsync(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.NReg2).ConfigureAwait(false));
            }
            catch (Exception ex)
            {
                return null;
            }
        }



        /// <summary>
        /// The message type name, e.g. "NLogin", and the JSON payload are each encrypted with
        /// enc_Passw and URL-encoded. Both are then sent as query parameters of a GET to
        /// {base}/GetData/Get.
        /// </summary>
        public static async Task<string> GetJSonDataAsync(string req, GlobalVar.enum_WebServiceMsgType servType)
        {
            try
            {
                using var httpClient = new System.Net.Http.HttpClient(new NativeMessageHandler());
                string url = string.Format("{0}/GetData/Get?type={1}&content={2}", GlobalVar.vStrTortarexAPIURL, WebUtility.UrlEncode(StringCipher.Encrypt(servType.ToString(), GlobalVar.enc_Passw)), WebUtility.UrlEncode(StringCipher.Encrypt(req, GlobalVar.enc_Passw)));

                // The reply is handled as a quoted string: every backslash is removed and the
                // first and last characters are cut before decryption, e.g. "abc" in quotes
                // becomes abc.
                var resp = (await httpClient.GetStringAsync(url)).Replace("\\", string.Empty).Trim();
                return StringCipher.Decrypt(resp.Trim().Substring(1, resp.Length - 2), GlobalVar.enc_Passw);

            }
            catch (Exception ex)
            {
                // Failures are shown to the user here and reported to callers as null.
                GlobalFunc.DisplayMessage("Sorry!!!", ex.Message);
                return null;
            }
        }
    }

    public static class GlobalVar
    {
        public static string LanguageName = "zh";
        public static long APPID = 133;
        public static string vStrTortarexAPIURL = "http://api.service.example/api";
        public static string enc_Passw = "YOUR_ENCRYPTION_PASSWORD";
        /// <summary>
        /// GetJSonDataAsync sends the member name, encrypted, not these numeric values.
        /// </summary>
        public enum enum_WebServiceMsgType
        {
            StartUp = 1,
            Login = 2,
            RegAPNS = 3,
            SaveGPSData = 4,
            GetAgentSettings = 5,
            GetAppId = 6,
            StatusDownload = 7,
            Scanner = 8,
            SetRef = 9,
            NLogin = 10,
            NForgotPw = 11,
            NReg1 = 12,
            NReg2 = 13
        }
    }
}
