// Starts the stand-in servers (stubs/Server, built with the tests) on a free loopback port, once
// for the test run, and points this process's HTTP proxy at them, as the device's http_proxy does:
// the app's requests to its hosts (api.service.example, cms.example, ...) reach the stand-in.
// Call Backend.Start() before the app runs; Backend.Console holds what the server printed (the
// SMS messages with their codes among them).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading;

namespace Tests.Support
{
	public static class Backend
	{
		static readonly object gate = new object();
		static readonly List<string> lines = new List<string>();
		static Process server;

		/// <summary>The server's address, http://127.0.0.1:PORT.</summary>
		public static string Url { get; private set; }

		public static string[] Console
		{
			get { lock (lines) return lines.ToArray(); }
		}

		public static void Start()
		{
			lock (gate)
			{
				if (server != null)
					return;
				string dll = typeof(Backend).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().Single(a => a.Key == "ServerDll").Value;
				var started = new ManualResetEventSlim();
				var p = new Process
				{
					StartInfo = new ProcessStartInfo("dotnet")
					{
						ArgumentList = { dll, "--urls", "http://127.0.0.1:0" },
						RedirectStandardOutput = true,
						RedirectStandardInput = true,
						UseShellExecute = false
					}
				};
				p.OutputDataReceived += (s, e) =>
				{
					if (e.Data == null)
						return;
					lock (lines) lines.Add(e.Data);
					if (e.Data.StartsWith("Server listening on "))
					{
						Url = e.Data.Substring("Server listening on ".Length).Split(' ')[0];
						started.Set();
					}
				};
				p.Start();
				p.BeginOutputReadLine();
				AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { p.Kill(); } catch { } };
				if (!started.Wait(TimeSpan.FromSeconds(60)))
				{
					p.Kill();
					throw new InvalidOperationException("stubs/Server did not start: " + string.Join("\n", Console));
				}
				server = p;
				var proxy = new WebProxy(Url);
				HttpClient.DefaultProxy = proxy;
				WebRequest.DefaultWebProxy = proxy;
			}
		}
	}
}
