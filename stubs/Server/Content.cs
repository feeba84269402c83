// Stand-in for the app's content hosts: the menu, page, list, map, contact and photo JSON
// (encrypted with the content key "", as the app decrypts them), the flash screens, the pictures,
// the web pages with their assets, and the web login pages (user and password, or a one-time code
// by SMS) that end on the app's login-success URL with a guidmmss.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using myEncryption;

namespace Server
{
	public class Content
	{
		public const string Cms = "cms.example";
		public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		readonly Data data;

		public Content(Data data) { this.data = data; }

		public void Map(WebApplication app)
		{
			app.MapGet("/menu/{appId:long}", (long appId) => Menu(appId)).RequireHost(Cms);
			app.MapGet("/json/{name}", (string name) => Json(name)).RequireHost(Cms);
			app.MapGet("/flashbg/{appId:long}/{size}", (long appId, string size) => Flash(appId, size)).RequireHost(Cms);
			app.MapGet("/flashbg/{file}", (string file) =>
			{
				var m = Regex.Match(file, @"^flash(\d+)\.png$");
				return m.Success ? Flash(long.Parse(m.Groups[1].Value), "360x640.png") : Results.NotFound();
			}).RequireHost(Cms);
			app.MapGet("/weblogin", (HttpContext ctx) => LoginForm(ctx, "")).RequireHost(Cms);
			app.MapGet("/weblogin/check", (HttpContext ctx) => LoginCheck(ctx)).RequireHost(Cms);
			app.MapGet("/otp", (HttpContext ctx) => OtpForm(ctx, "")).RequireHost(Cms);
			app.MapGet("/otp/send", (HttpContext ctx) => OtpSend(ctx)).RequireHost(Cms);
			app.MapGet("/otp/verify", (HttpContext ctx) => OtpVerify(ctx)).RequireHost(Cms);
			app.MapGet("/loggedin", () => Html("Logged in", "<p>You are logged in.</p>")).RequireHost(Cms);
		}

		/// <summary>Text encrypted with the content key, as the app's downloads expect.</summary>
		public static IResult Encrypted(string json) => Results.Text(StringCipher.Encrypt(json, ""), "text/plain");

		public static IResult Html(string title, string body) =>
			Results.Content("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(title) + "</title></head><body><h1>" +
				WebUtility.HtmlEncode(title) + "</h1>" + body + "</body></html>", "text/html; charset=utf-8");

		IResult Menu(long appId)
		{
			var app = data.App(appId);
			if (app == null)
				return Results.NotFound();
			lock (data.Lock)
			{
				var menu = data.Menus[(string)app["menu"]].DeepClone().AsArray();
				if (data.ModulesFetched.TryGetValue(appId, out var fetched))
					foreach (var item in menu)
						if (fetched.Contains((string)item["moduleId"]))
							item["renewModule"] = false;
				return Encrypted(menu.ToJsonString(JsonOptions));
			}
		}

		IResult Json(string name)
		{
			string file = Path.Combine(data.Dir, "json", name + ".json");
			if (!Regex.IsMatch(name, "^[A-Za-z0-9_-]+$") || !File.Exists(file))
				return Results.NotFound();
			return Encrypted(File.ReadAllText(file));
		}

		IResult Flash(long appId, string size)
		{
			var app = data.App(appId);
			var m = Regex.Match(size, @"^(\d+)(?:\.\d*)?x(\d+)(?:\.\d*)?\.png$");
			if (app == null || !m.Success)
				return Results.NotFound();
			int w = Math.Min(int.Parse(m.Groups[1].Value), 4096), h = Math.Min(int.Parse(m.Groups[2].Value), 4096);
			return Results.Bytes(Png.Solid(Math.Max(w, 1), Math.Max(h, 1), (string)app["flash"]), "image/png");
		}

		/// <summary>Pictures named in data/images.json and files under data/www/HOST/, on any content host.</summary>
		public IResult Static(HttpContext ctx)
		{
			string host = ctx.Request.Host.Host, path = ctx.Request.Path.Value ?? "/";
			if (data.Images.TryGetValue(host + path, out var color))
				return Results.Bytes(Png.Solid(32, 32, color), "image/png");
			string root = Path.GetFullPath(Path.Combine(data.Dir, "www", host)) + Path.DirectorySeparatorChar;
			string file = Path.GetFullPath(Path.Combine(root, path.TrimStart('/')));
			if (!file.StartsWith(root, StringComparison.Ordinal) || !File.Exists(file))
				return Results.NotFound();
			string type = Path.GetExtension(file) switch
			{
				".html" => "text/html; charset=utf-8",
				".css" => "text/css",
				".js" => "application/javascript",
				_ => "application/octet-stream"
			};
			return Results.Bytes(File.ReadAllBytes(file), type);
		}

		static string Q(HttpContext ctx, string name) => (string)ctx.Request.Query[name] ?? "";

		static string Hidden(HttpContext ctx) =>
			"<input type=\"hidden\" name=\"aid\" value=\"" + WebUtility.HtmlEncode(Q(ctx, "aid")) + "\">" +
			"<input type=\"hidden\" name=\"did\" value=\"" + WebUtility.HtmlEncode(Q(ctx, "did")) + "\">";

		static string Message(string message) => message == "" ? "" : "<p class=\"error\">" + WebUtility.HtmlEncode(message) + "</p>";

		/// <summary>The app's login-success URL with the new session, where the app's page_Login takes it.</summary>
		IResult LoggedIn(long appId, string who)
		{
			string success = (string)data.Settings[appId]["LoginSuccessURL"];
			string guid = data.NewSession(who);
			return Results.Redirect(success + (success.Contains('?') ? "&" : "?") + "guidmmss=" + guid);
		}

		IResult LoginForm(HttpContext ctx, string message) =>
			Html("Login", Message(message) + "<form action=\"/weblogin/check\" method=\"get\">" + Hidden(ctx) +
				"<p>Mobile no. <input name=\"user\" value=\"" + WebUtility.HtmlEncode(Q(ctx, "user")) + "\"></p>" +
				"<p>Password <input name=\"password\" type=\"password\"></p><p><input type=\"submit\" value=\"Login\"></p></form>");

		IResult LoginCheck(HttpContext ctx)
		{
			lock (data.Lock)
			{
				long.TryParse(Q(ctx, "aid"), out long appId);
				var user = data.User(appId, Q(ctx, "user"));
				if (user == null || (string)user["Password"] != Q(ctx, "password") || !data.Settings.ContainsKey(appId))
					return LoginForm(ctx, "Wrong mobile no. or password");
				return LoggedIn(appId, "user:" + appId + ":" + user["Username"]);
			}
		}

		IResult OtpForm(HttpContext ctx, string message) =>
			Html("Activation", Message(message) + "<form action=\"/otp/send\" method=\"get\">" + Hidden(ctx) +
				"<p>Mobile no. <input name=\"mobile\"></p><p><input type=\"submit\" value=\"Send SMS\"></p></form>");

		IResult CodeForm(HttpContext ctx, string message) =>
			Html("Activation", Message(message) + "<form action=\"/otp/verify\" method=\"get\">" + Hidden(ctx) +
				"<input type=\"hidden\" name=\"mobile\" value=\"" + WebUtility.HtmlEncode(Q(ctx, "mobile")) + "\">" +
				"<p>Code sent to " + WebUtility.HtmlEncode(Q(ctx, "mobile")) + " <input name=\"code\"></p><p><input type=\"submit\" value=\"Activate\"></p></form>");

		IResult OtpSend(HttpContext ctx)
		{
			string mobile = Q(ctx, "mobile");
			if (!Api.IsMobile(mobile) || !long.TryParse(Q(ctx, "aid"), out long appId) || data.App(appId) == null)
				return OtpForm(ctx, "Please fill in mobile no.");
			string code = data.NewCode(6);
			lock (data.Lock)
				data.Codes["otp:" + appId + ":" + mobile] = code;
			data.Sms(mobile, "Your activation code is " + code);
			return CodeForm(ctx, "");
		}

		IResult OtpVerify(HttpContext ctx)
		{
			lock (data.Lock)
			{
				string mobile = Q(ctx, "mobile");
				long.TryParse(Q(ctx, "aid"), out long appId);
				string key = "otp:" + appId + ":" + mobile;
				if (!data.Codes.TryGetValue(key, out var code) || code != Q(ctx, "code") || !data.Settings.ContainsKey(appId))
					return CodeForm(ctx, "Wrong code");
				data.Codes.Remove(key);
				return LoggedIn(appId, "mobile:" + appId + ":" + mobile);
			}
		}
	}
}
