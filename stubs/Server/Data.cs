// Stand-in for the servers' database: the data files under data/ (read once at start) and the
// state that requests change (renew flags, sessions, users, codes, orders), in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Server
{
	public class Data
	{
		public readonly string Dir;
		public readonly object Lock = new object();
		readonly Random random = new Random();

		/// <summary>Each app's settings (the StartUp reply): data/apps.json defaults under the app's own.</summary>
		public readonly Dictionary<long, JsonObject> Apps = new Dictionary<long, JsonObject>();
		public readonly Dictionary<long, JsonObject> Settings = new Dictionary<long, JsonObject>();
		public readonly JsonObject Menus, Shop, Barcodes, Referrals;
		public readonly JsonArray Agents, Products;
		public readonly List<JsonObject> Users;
		public readonly Dictionary<string, string> Images;

		// state
		public readonly Dictionary<long, HashSet<string>> ModulesFetched = new Dictionary<long, HashSet<string>>();
		public readonly Dictionary<string, string> DeviceGuids = new Dictionary<string, string>();
		public readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
		public readonly Dictionary<string, string> PushTokens = new Dictionary<string, string>();
		public readonly Dictionary<string, string> Codes = new Dictionary<string, string>();
		public readonly Dictionary<string, string> Referred = new Dictionary<string, string>();
		public readonly Dictionary<string, JsonObject> Orders = new Dictionary<string, JsonObject>();
		public readonly List<JsonNode> GpsPoints = new List<JsonNode>();

		public Data(string dir)
		{
			Dir = dir;
			var apps = Load("apps.json").AsObject();
			foreach (JsonObject app in apps["apps"].AsArray())
			{
				long id = (long)app["AppId"];
				Apps[id] = app;
				var settings = (JsonObject)apps["defaults"].DeepClone();
				foreach (var kv in app["settings"].AsObject())
					settings[kv.Key] = kv.Value.DeepClone();
				Settings[id] = settings;
			}
			Menus = Load("menus.json").AsObject();
			Shop = Load("shop.json").AsObject();
			Products = Shop["products"].AsArray();
			Barcodes = Load("barcodes.json").AsObject();
			Referrals = Load("referrals.json").AsObject();
			Agents = Load("agents.json").AsArray();
			Users = Load("users.json").AsArray().Select(u => (JsonObject)u).ToList();
			Images = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(dir, "images.json")));
		}

		public JsonNode Load(string name) => JsonNode.Parse(File.ReadAllText(Path.Combine(Dir, name)));

		public JsonObject App(long? appId) => appId.HasValue && Apps.TryGetValue(appId.Value, out var app) ? app : null;

		public JsonObject User(long? appId, string username) =>
			Users.FirstOrDefault(u => (long)u["AppId"] == appId && (string)u["Username"] == username);

		public JsonObject Product(long prodId) =>
			Products.Select(p => (JsonObject)p).FirstOrDefault(p => (long)p["prodId"] == prodId);

		/// <summary>A new session for a device or user; the GUID the app keeps as GUIDMMSS.</summary>
		public string NewSession(string who)
		{
			string guid = Guid.NewGuid().ToString();
			Sessions[guid] = who;
			return guid;
		}

		public string NewCode(int digits)
		{
			lock (random) return random.Next((int)Math.Pow(10, digits - 1), (int)Math.Pow(10, digits)).ToString();
		}

		/// <summary>The text message the servers would send; printed on the console.</summary>
		public void Sms(string mobile, string text) => Console.WriteLine("SMS to " + mobile + ": " + text);
	}
}
