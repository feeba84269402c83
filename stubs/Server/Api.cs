// Stand-in for the app's API, `GET /api/GetData/Get?type=&content=` on the API hosts. Type and
// content come encrypted with one of the app's keys (myEncryption.StringCipher); the reply is the
// JSON answer encrypted with the same key, sent as a bare JSON string literal ending in a line
// break. Each message type works on the server's state (Data); wrong input gets the app's error
// reply.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using myEncryption;

namespace Server
{
	public class Api
	{
		public static readonly string[] Hosts = { "api.service.example", "api.example", "api.appserver.example" };

		// GlobalJSon's key; the keys the LoginPage is given; LoginService's default key
		static readonly string[] Keys = { "YOUR_PASSPHRASE", "YOUR_ENCRYPTION_KEY", "YOUR_CIPHER_KEY", "YOUR_ENCRYPTION_PASSWORD" };

		readonly Data data;

		public Api(Data data) { this.data = data; }

		public IResult Get(HttpContext ctx)
		{
			string type = ctx.Request.Query["type"], content = ctx.Request.Query["content"];
			string key = null, name = null;
			foreach (string k in Keys)
			{
				try
				{
					name = StringCipher.Decrypt(type, k);
					if (Regex.IsMatch(name, "^[A-Za-z0-9]+$")) { key = k; break; }
				}
				catch { }
			}
			if (key == null)
				return Results.BadRequest("type is not encrypted with a key of the app");

			JsonObject reply;
			try
			{
				var req = JsonNode.Parse(StringCipher.Decrypt(content, key)).AsObject();
				lock (data.Lock)
					reply = Handle(name, req);
			}
			catch (Exception ex)
			{
				reply = Error("Bad request: " + ex.Message);
			}
			return Results.Text("\"" + StringCipher.Encrypt(reply.ToJsonString(Content.JsonOptions), key) + "\"\n", "application/json");
		}

		JsonObject Handle(string type, JsonObject req)
		{
			string device = Str(req, "DeviceUDID");
			long? appId = Long(req, "AppId");
			switch (type)
			{
				case "StartUp":
					{
						if (!data.Settings.TryGetValue(appId ?? 0, out var settings))
							return Error("Unknown app " + appId);
						var reply = (JsonObject)settings.DeepClone();
						reply["status"] = 1;
						reply["errMessage"] = "";
						reply["showErr2MobileUser"] = false;
						return reply;
					}
				case "Login":
					{
						if (string.IsNullOrEmpty(device) || data.App(appId) == null)
							return Error("Unknown device or app");
						if (!data.DeviceGuids.TryGetValue(device, out var guid))
							data.DeviceGuids[device] = guid = data.NewSession("device:" + device);
						return Ok(new JsonObject { ["GUIDMMSS"] = guid });
					}
				case "RegAPNS":
					{
						string token = Str(req, "APNSDeviceToken");
						if (string.IsNullOrEmpty(device) || string.IsNullOrEmpty(token) || data.App(appId) == null)
							return Error("Device, app and push token are needed");
						data.PushTokens[device] = token;
						Console.WriteLine("Push token of " + device + ": " + token);
						return Ok();
					}
				case "StatusDownload":
					{
						if (!data.Settings.TryGetValue(appId ?? 0, out var settings))
							return Error("Unknown app " + appId);
						// 0 = the device fetched it: the flag is cleared; -1 = untouched
						foreach (var (field, flag) in new[] { ("renewApp", "renewApp"), ("renewWp", "renewwp"), ("renewFlash", "renewFlash"), ("renewMDA", "renewMDA"), ("renewMDB", "renewMDB") })
							if (Long(req, field) == 0)
								settings[flag] = false;
						string moduleId = Str(req, "moduleId");
						if (Long(req, "renewModule") == 0 && !string.IsNullOrEmpty(moduleId))
						{
							if (!data.ModulesFetched.TryGetValue(appId.Value, out var fetched))
								data.ModulesFetched[appId.Value] = fetched = new System.Collections.Generic.HashSet<string>();
							fetched.Add(moduleId);
						}
						return Ok();
					}
				case "Scanner":
					{
						string code = Str(req, "BarcodeData");
						if (string.IsNullOrEmpty(code) || !(data.Barcodes[code] is JsonObject found))
							return Error("Unknown code: " + code);
						return Ok((JsonObject)found.DeepClone());
					}
				case "SetRef":
					{
						string refKey = Str(req, "RefKey");
						if (string.IsNullOrEmpty(refKey) || !(data.Referrals[refKey] is JsonObject found))
						{
							var error = Error("Invalid referral code: " + refKey);
							error["alertTitle"] = "Referral";
							return error;
						}
						data.Referred[device ?? ""] = refKey;
						return Ok((JsonObject)found.DeepClone());
					}
				case "GetAgentSettings":
					{
						var agent = data.Agents.Select(a => (JsonObject)a).FirstOrDefault(a =>
							(string)a["domain"] == Str(req, "domain") && (string)a["username"] == Str(req, "username") && (string)a["password"] == Str(req, "password"));
						if (agent == null)
							return Error("Wrong domain, username or password");
						var apps = new JsonArray();
						foreach (var id in agent["apps"].AsArray())
						{
							var app = data.App((long)id);
							apps.Add(new JsonObject { ["AppName"] = (string)app["name"], ["AppId"] = (long)id, ["AppLogoUrl"] = (string)app["logo"] });
						}
						return Ok(new JsonObject { ["logoUrl"] = (string)agent["logoUrl"], ["AppInfo"] = apps });
					}
				case "GetAppId":
					{
						string appKey = Str(req, "APPIDKEY");
						var app = data.Apps.Values.FirstOrDefault(a => (string)a["key"] == appKey);
						if (string.IsNullOrEmpty(appKey) || app == null)
							return Error("Unknown app key: " + appKey);
						return Ok(new JsonObject { ["APPID"] = (long)app["AppId"] });
					}
				case "SaveGPSData":
					{
						if (string.IsNullOrEmpty(device))
							return Error("Unknown device");
						data.GpsPoints.Add(req.DeepClone());
						Console.WriteLine("GPS from " + device + ": " + req["Latitude"] + ", " + req["Longitude"]);
						return Ok();
					}
				case "UpdtPaymentStatus":
					{
						string docNo = Str(req, "strDocNo");
						if (string.IsNullOrEmpty(docNo) || !data.Orders.TryGetValue(docNo, out var order))
							return Error("Unknown order: " + docNo);
						order["status"] = Str(req, "strStatus");
						Console.WriteLine("Payment status of " + docNo + ": " + order["status"]);
						return Ok();
					}
				case "NLogin":
					{
						var user = data.User(appId, Str(req, "Username"));
						if (user == null || (string)user["Password"] != Str(req, "Password"))
							return Error("Wrong mobile no. or password");
						return Ok(new JsonObject { ["GUIDMMSS"] = data.NewSession("user:" + appId + ":" + user["Username"]), ["activated"] = true });
					}
				case "NReg1":
					{
						string username = Str(req, "Username");
						if (!IsMobile(username))
							return Error("Please fill in mobile no.");
						if (data.User(appId, username) != null)
						{
							// a refusal the app answers itself (it offers the forgotten-password page)
							var known = Error("This mobile no. is already registered");
							known["showErr2MobileUser"] = false;
							known["ErrCode"] = "NumberAlreadyExists";
							return known;
						}
						string code = data.NewCode(6);
						data.Codes[appId + ":" + username] = code;
						data.Sms(username, "Your verification code is " + code);
						return Ok();
					}
				case "NReg2":
					{
						string username = Str(req, "Username"), password = Str(req, "Password");
						if (!data.Codes.TryGetValue(appId + ":" + username, out var code) || code != Str(req, "VerificationCode"))
							return Error("Wrong verification code");
						if (string.IsNullOrEmpty(password))
							return Error("Please set a password");
						if (data.User(appId, username) != null)
							return Error("This mobile no. is already registered");
						data.Codes.Remove(appId + ":" + username);
						data.Users.Add(new JsonObject { ["AppId"] = appId, ["Username"] = username, ["Password"] = password });
						return Ok();
					}
				case "NForgotPw":
					{
						var user = data.User(appId, Str(req, "Username"));
						if (user == null)
							return Error("This mobile no. is not registered");
						string password = data.NewCode(6);
						user["Password"] = password;
						data.Sms((string)user["Username"], "Your new password is " + password);
						return Ok();
					}
				default:
					return Error("Unknown message type: " + type);
			}
		}

		public static bool IsMobile(string s) => !string.IsNullOrEmpty(s) && Regex.IsMatch(s, "^[+]?[0-9]{5,15}$");

		static JsonObject Ok(JsonObject fields = null)
		{
			var reply = new JsonObject { ["status"] = 1, ["errMessage"] = "", ["showErr2MobileUser"] = false };
			if (fields != null)
				foreach (var kv in fields.ToList())
					reply[kv.Key] = kv.Value?.DeepClone();
			return reply;
		}

		static JsonObject Error(string message) =>
			new JsonObject { ["status"] = 0, ["errMessage"] = message, ["showErr2MobileUser"] = true };

		static string Str(JsonObject o, string name) =>
			o[name] is JsonValue v && v.TryGetValue(out string s) ? s : null;

		static long? Long(JsonObject o, string name) =>
			o[name] is JsonValue v && v.TryGetValue(out long n) ? n : (long?)null;
	}
}
