/*
 * Request and response shapes for the login and registration calls, serialized to JSON as the
 * header comment shows. Each request carries a fixed func name, plus language and app id read from
 * GlobalVar when the object is created. Responses extend DataStruc_GenericResponse, which holds a
 * status, the server's error text and whether to show that text. nReg1 carries only a username;
 * nReg2 adds a verification code and password. Inside this namespace the local GlobalFunc takes
 * precedence over Tortarex.GlobalFunc and routes messages to LoginModule.DialogService.
 */
using Tortarex;

/* All DataStruc_* classes below are used to serialize/deserialize the object into JSON
 * Here is the JSON structure
 * {"func":"nlogin","Language":"", "Username":"", "Password":""}
 */


/* Data Structure */
namespace Tortarex.LoginService
{
    #region Generic Response
    public class DataStruc_GenericResponse
    {
        public int status;
        public string errMessage = "";  // error message from server
        public bool showErr2MobileUser = true; // whether to show this error message to mobile user or not
    }
    #endregion

    #region nForgotPw
    public class DataStruc_NForgotPwReq
    {
        public readonly string func = "nForgotPw";
        public string Username;
        /// <summary>
        /// These initializers run at construction, so a later language change affects only requests
        /// created after it.
        /// </summary>
        public string Language = GlobalVar.LanguageName;
        public long AppId = GlobalVar.APPID;
    }
    public class DataStruc_NForgotPwResp : DataStruc_GenericResponse
    {
    }
    #endregion

    #region nlogin
    public class DataStruc_NLoginReq
    {
        public readonly string func = "nlogin";
        public string Username;
        public string Password;
        public string Language = GlobalVar.LanguageName;
        public long AppId = GlobalVar.APPID;
    }
    public class DataStruc_NLoginResp : DataStruc_GenericResponse
    {
        public string GUIDMMSS;
        public bool activated;
    }
    #endregion

    #region nReg1
    public class DataStruc_NReg1Req
    {
        public readonly string func = "nReg1";
        public string Username;
        public string Language = GlobalVar.LanguageName;
        public long AppId = GlobalVar.APPID;
    }
    public class DataStruc_NReg1Resp : DataStruc_GenericResponse
    {
        /// <summary>
        /// Nullable, so a response without a code leaves it null instead of defaulting to the first
        /// enum member.
        /// </summary>
        public ErrCode? ErrCode;
    }
    #endregion

    #region nReg2
    public class DataStruc_NReg2Req
    {
        public readonly string func = "nReg2";
        public string Username;
        public string VerificationCode;
        public string Password;
        public string Language = GlobalVar.LanguageName;
        public long AppId = GlobalVar.APPID;
    }
    public class DataStruc_NReg2Resp : DataStruc_GenericResponse
    {
    }
    #endregion



    public static class GlobalFunc
    {

        /// <summary>
        /// The task from ShowAlertAsync is not awaited, so this returns before the alert is
        /// dismissed.
        /// </summary>
        public static void DisplayMessage(string title, string message)
        {
            LoginModule.DialogService.Instance.ShowAlertAsync(title, message, "OK");
        }
    }
}

namespace Tortarex.LoginService
{
    /// <summary>Why the server refused a registration step.</summary>
    public enum ErrCode
    {
        NumberAlreadyExists
    }
}
