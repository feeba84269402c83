/*
 * Sends typed requests to one remote GetData endpoint and returns typed replies. Each getData
 * overload serializes its request with Newtonsoft.Json and passes it to getJSonData with a
 * message-type tag. It then deserializes the decrypted reply into the matching response type.
 * getJSonData encrypts both the tag and the payload, sends them as query parameters, then strips
 * and decrypts the reply. Any failure on that path reaches callers as null, not as an exception;
 * encodeJSonValue and class2JSon form a separate reflection-based JSON writer that the getData
 * overloads here do not call.
 */
using System;
using System.Net;
using Newtonsoft.Json;

namespace Tortarex
{
    public static class GlobalJSon
    {
        /// <summary>
        /// Every overload follows one pattern and differs only in request type, response type and
        /// message tag; the tag is how the server tells the operations apart.
        /// </summary>
        public static DataStruc_GenericResponse getData(DataStruc_UpdtPaymentStatus req)
        {
            try
            {
                // The chain runs serialize, then getJSonData, then deserialize; if getJSonData
                // returns null or the reply is not valid JSON for the type, the catch below turns
                // that into a null result.
                return JsonConvert.DeserializeObject<DataStruc_GenericResponse>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.UpdtPaymentStatus));
            }
            catch { return null; }
        }

        public static DataStruc_SetRef_Resp getData(DataStruc_SetRef_Req req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_SetRef_Resp>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.SetRef));
            }
            catch { return null; }
        }

        public static DataStruc_Scanner_Resp getData(DataStruc_Scanner_Req req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_Scanner_Resp>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.Scanner));
            }
            catch { return null; }
        }

        public static DataStruc_StartUp_Resp getData(DataStruc_StartUp_Req req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_StartUp_Resp>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.StartUp));
            }
            catch { return null; }
        }

        public static DataStruc_LoginResp getData(DataStruc_Login req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_LoginResp>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.Login));
            }
            catch { return null; }
        }

        /// <summary>
        /// Status download, GPS data and APNS registration share DataStruc_GenericResponse as their
        /// reply type, so only the tag separates these calls.
        /// </summary>
        public static DataStruc_GenericResponse getData(DataStruc_StatusDownload req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_GenericResponse>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.StatusDownload));
            }
            catch { return null; }
        }

        public static DataStruc_AppIDResp getData(DataStruc_AppIDReq req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_AppIDResp>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.GetAppId));
            }
            catch { return null; }
        }

        public static DataStruc_AgentSettingsResp getData(DataStruc_AgentSettingsReq req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_AgentSettingsResp>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.GetAgentSettings));
            }
            catch { return null; }
        }

        public static DataStruc_GenericResponse getData(DataStruc_GPSData req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_GenericResponse>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.SaveGPSData));
            }
            catch { return null; }
        }

        public static DataStruc_GenericResponse getData(DataStruc_RegAPNS req)
        {
            try
            {
                return JsonConvert.DeserializeObject<DataStruc_GenericResponse>(getJSonData(JsonConvert.SerializeObject(req), GlobalVar.enum_WebServiceMsgType.RegAPNS));
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the decrypted reply text, or null after writing the exception message to the
        /// console when building, sending, trimming or decrypting fails.
        /// </summary>
        public static string getJSonData(string req, GlobalVar.enum_WebServiceMsgType servType)
        {
            try
            {
                // The tag name and the JSON payload are each encrypted with the same passphrase
                // and then URL-encoded, so characters in the encrypted text are escaped inside the
                // query string.
                var restApi = new RestClient(string.Format("{0}/GetData/Get?type={1}&content={2}", "http://api.service.example/api", WebUtility.UrlEncode(myEncryption.StringCipher.Encrypt(servType.ToString(), "YOUR_PASSPHRASE")), WebUtility.UrlEncode(myEncryption.StringCipher.Encrypt(req, "YOUR_PASSPHRASE"))));
                // All backslashes are removed from the reply before trimming, which undoes
                // escaping that the reply carries around the encrypted text.
                string res = restApi.MakeRequest().Replace("\\", string.Empty).Trim();
                // Drops the first and last characters, e.g. the surrounding quotes of "abc" leave
                // abc, before decrypting; a reply shorter than two characters makes Substring
                // throw and yields null.
                return myEncryption.StringCipher.Decrypt(res.Trim().Substring(1, res.Length - 2), "YOUR_PASSPHRASE");
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Escapes backslash, newline and double quote so the text can sit inside a JSON string
        /// literal.
        /// </summary>
        public static string encodeJSonValue(string strInput)
        {
            // Backslashes must be doubled first, otherwise the backslashes added for newlines and
            // quotes would be doubled too; a"b becomes a\"b, not a\\"b.
            if (strInput.IndexOf("\\") >= 0)
                strInput = strInput.Replace("\\", "\\\\");
            if (strInput.IndexOf("\n") >= 0)
                strInput = strInput.Replace("\n", "\\n");
            if (strInput.IndexOf("\"") >= 0)
                strInput = strInput.Replace("\"", "\\\"");
            return strInput;
        }

        /// <summary>
        /// Builds a JSON object by hand from the public properties of req, recursing into nested
        /// objects. For example, Name = "x" and Count = 3 give {"Name":"x","Count":3}.
        /// </summary>
        public static string class2JSon(object req, int iLevelControl = 0)
        {
            // Nesting deeper than 50 levels is cut off and written as an empty string literal,
            // which stops endless recursion on objects that refer back to themselves.
            if (iLevelControl >= 50) return "\"\"";
            // isFirst decides whether a comma goes before the next pair, so the first written
            // property has none.
            bool isFirst = true;
            string res = "{";
            foreach (System.Reflection.PropertyInfo pro in req.GetType().GetProperties())
            {
                // Indexer properties are skipped because GetValue with no index arguments cannot
                // read them.
                if (pro.GetIndexParameters().Length > 0) continue;
                var val = pro.GetValue(req, null);
                if (pro.PropertyType.ToString() == "System.String")
                {
                    // A null string stays null and concatenates as nothing, so it is written as ""
                    // rather than null.
                    if (val != null) val = encodeJSonValue(val.ToString());
                    if (isFirst)
                    {
                        isFirst = false;
                        res += "\"" + pro.Name + "\":\"" + val + "\"";
                    }
                    else
                        res += (",\"" + pro.Name + "\":\"" + val + "\"");
                }
                else if (pro.PropertyType.ToString() == "System.Single")
                {
                    // Invariant culture keeps the decimal point a dot, so 1.5 is written as 1.5
                    // whatever the machine's locale.
                    val = Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
                    if (isFirst)
                    {
                        isFirst = false;
                        res += "\"" + pro.Name + "\":" + val;
                    }
                    else
                        res += (",\"" + pro.Name + "\":" + val);
                }
                else if (pro.PropertyType.ToString() == "System.Int64")
                {
                    if (isFirst)
                    {
                        isFirst = false;
                        res += "\"" + pro.Name + "\":" + val;
                    }
                    else
                        res += (",\"" + pro.Name + "\":" + val);
                }
                else if (pro.PropertyType.ToString() == "System.DateTime")
                {
                    // Dates go through the default ToString, so their text follows the current
                    // culture, and they are quoted as strings.
                    if (val != null) val = encodeJSonValue(val.ToString());
                    if (isFirst)
                    {
                        isFirst = false;
                        res += "\"" + pro.Name + "\":\"" + val + "\"";
                    }
                    else
                        res += (",\"" + pro.Name + "\":\"" + val + "\"");
                }
                else if (pro.PropertyType.ToString() == "System.Double")
                {
                    val = Convert.ToString(val, System.Globalization.CultureInfo.InvariantCulture);
                    if (isFirst)
                    {
                        isFirst = false;
                        res += "\"" + pro.Name + "\":" + val;
                    }
                    else
                        res += (",\"" + pro.Name + "\":" + val);
                }
                else if (pro.PropertyType.ToString() == "System.Int32")
                {
                    if (isFirst)
                    {
                        isFirst = false;
                        res += "\"" + pro.Name + "\":" + val;
                    }
                    else
                        res += (",\"" + pro.Name + "\":" + val);
                }
                else if (pro.PropertyType.ToString() == "System.Boolean")
                {
                    // Turns True/False into the JSON literals true/false.
                    val = val.ToString().ToLowerInvariant();
                    if (isFirst)
                    {
                        isFirst = false;
                        res += "\"" + pro.Name + "\":" + val;
                    }
                    else
                        res += (",\"" + pro.Name + "\":" + val);
                }
                else
                {
                    // Null values become the literal null; values whose type has no public
                    // properties are written unquoted through their own ToString.
                    if (val == null || val.GetType().GetProperties().Length == 0)
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                            res += ("\"" + pro.Name + "\":" + (val ?? "null"));
                        }
                        else
                            res += (",\"" + pro.Name + "\":" + (val ?? "null"));
                    }
                    else                        
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                            // Objects with properties are written by a recursive call one level
                            // deeper, which counts toward the 50-level limit.
                            res += ("\"" + pro.Name + "\":" + class2JSon(val, iLevelControl + 1));
                        }
                        else
                            res += (",\"" + pro.Name + "\":" + class2JSon(val, iLevelControl + 1));
                    }
                }
            }

            // An object with no readable properties yields {}.
            return res + "}";
        }
    }
}
