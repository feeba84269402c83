// Stand-in for the app's servers, which can't be had: the API hosts (api.service.example,
// api.example, api.appserver.example) and the content hosts (cms.example, login.portal.example and
// the shop hosts the app names). It listens on loopback only; the app reaches it through
// `http_proxy=http://127.0.0.1:PORT`, so every request names its original host, and the answer is
// chosen by host and path. State lives in memory, data comes from data/ (see README.md).
//   dotnet stubs/Server/bin/Debug/net10.0/Server.dll --urls http://127.0.0.1:0
using System;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Server
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			string urls = builder.Configuration["urls"] ?? "http://127.0.0.1:0";
			foreach (string url in urls.Split(';', StringSplitOptions.RemoveEmptyEntries))
			{
				string host = new Uri(url.Replace("*", "0.0.0.0").Replace("+", "0.0.0.0")).Host;
				if (host != "localhost" && !(IPAddress.TryParse(host.Trim('[', ']'), out var ip) && IPAddress.IsLoopback(ip)))
				{
					Console.Error.WriteLine("The server listens on loopback only, not on " + url);
					return 2;
				}
			}
			builder.WebHost.UseUrls(urls);

			var app = builder.Build();
			var data = new Data(Path.Combine(AppContext.BaseDirectory, "data"));
			var api = new Api(data);
			var content = new Content(data);
			var shop = new Shop(data);

			app.MapGet("/api/GetData/Get", (HttpContext ctx) => api.Get(ctx)).RequireHost(Api.Hosts);
			content.Map(app);
			shop.Map(app);
			app.MapGet("/{**path}", (HttpContext ctx) => content.Static(ctx));

			app.Start();
			Console.WriteLine("Server listening on " + string.Join(" ", app.Urls));
			app.WaitForShutdown();
			return 0;
		}
	}
}
