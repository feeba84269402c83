// The stand-in phone: it starts an activity, runs the app on its main thread, shows its screen
// as text and takes a user's commands (tap, type, answer, back, ...). The device program
// (stubs/Device) and the tests drive the app through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs
{
	public class Phone : IDisposable
	{
		public static Phone Current { get; private set; }

		readonly List<string> log = new List<string>();
		readonly List<Prompt> prompts = new List<Prompt>();
		readonly ScreenPrinter printer = new ScreenPrinter();
		int logShown;

		public static readonly TimeSpan Settle = TimeSpan.FromMilliseconds(400);

		public Phone()
		{
			Current = this;
			System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture =
				new System.Globalization.CultureInfo(DeviceProfile.Current.Locale);
			Directory.CreateDirectory(DeviceProfile.Current.FilesDir);
			Environment.SetEnvironmentVariable("HOME", DeviceProfile.Current.FilesDir);
			Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", DeviceProfile.Current.FilesDir);
			Loop = new MainLoop();
			Loop.AfterWork = () => Platform?.Sync();
			Loop.Crashed = ex => AddLog("app crashed: " + ex.GetType().Name + ": " + ex.Message + (Environment.GetEnvironmentVariable("STUBS_TRACE") == null ? "" : "\n" + ex));
			MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) =>
				Ask("alert", args.Title, args.Message, new[] { args.Accept, args.Cancel }.Where(b => b != null).ToArray(),
					answer => args.SetResult(args.Accept != null && string.Equals(answer, args.Accept, StringComparison.OrdinalIgnoreCase))));
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) =>
				Ask("action sheet", args.Title, null, (args.Buttons ?? new string[0]).Concat(new[] { args.Destruction, args.Cancel }).Where(b => b != null).ToArray(),
					answer => args.SetResult(answer)));
			MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) =>
				Ask("prompt", args.Title, args.Message, null, answer => args.SetResult(answer)));
		}

		public MainLoop Loop { get; }
		public Activity Activity { get; private set; }
		public Xamarin.Forms.Application Application { get; private set; }
		public HeadlessPlatform Platform { get; private set; }
		public bool InBackground { get; private set; }
		public IReadOnlyList<string> Log { get { lock (log) return log.ToList(); } }
		public IReadOnlyList<Prompt> Prompts { get { lock (prompts) return prompts.ToList(); } }

		/// <summary>Finds the activity class by its full name among the program's assemblies.</summary>
		public static Type FindActivity(string name)
		{
			foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
			{
				try { Assembly.LoadFrom(file); } catch (BadImageFormatException) { }
			}
			return AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null)
				?? throw new ArgumentException("no activity " + name);
		}

		/// <summary>Starts the activity as the launcher does: OnCreate(null), then OnResume.</summary>
		public string Start(string activityName) => Start(FindActivity(activityName));

		public string Start(Type activityType)
		{
			Loop.Invoke(() =>
			{
				Activity = (Activity)Activator.CreateInstance(activityType);
				Activity.PerformCreate(null);
				Activity.PerformResume();
			});
			return Do("wait");
		}

		/// <summary>Called by FormsApplicationActivity.LoadApplication: the platform starts showing the app.</summary>
		internal void LoadApplication(Xamarin.Forms.Application application)
		{
			Application = application;
			Platform = new HeadlessPlatform(application, Activity);
		}

		public void AddLog(string line)
		{
			lock (log) log.Add(line);
		}

		/// <summary>Shows a question on the screen; the user's `answer` goes to <paramref name="onAnswer"/> on the main thread.
		/// Without options any text is an answer.</summary>
		public Prompt Ask(string kind, string title, string message, string[] options, Action<string> onAnswer)
		{
			var prompt = new Prompt(kind, title, message, options, onAnswer);
			lock (prompts) prompts.Add(prompt);
			return prompt;
		}

		/// <summary>Runs one command line, waits until the app is idle, and returns the screen.</summary>
		public string Do(string command)
		{
			command = command.Trim();
			var space = command.IndexOf(' ');
			var verb = space < 0 ? command : command.Substring(0, space);
			var rest = space < 0 ? "" : command.Substring(space + 1);
			string error = null;
			try
			{
				switch (verb)
				{
					case "wait":
						Loop.WaitIdle(TimeSpan.FromSeconds(1.5), TimeSpan.FromSeconds(60));
						break;
					case "show":
						if (InBackground) Loop.Invoke(Resume);
						break;
					case "":
						break;
					default:
						error = Loop.Invoke(() => Run(verb, rest));
						break;
				}
			}
			catch (Exception ex)
			{
				error = ex.GetType().Name + ": " + ex.Message + (Environment.GetEnvironmentVariable("STUBS_TRACE") == null ? "" : "\n" + ex);
			}
			Loop.WaitIdle(Settle, TimeSpan.FromSeconds(30));
			var screen = Screen();
			return error == null ? screen : "! " + error + "\n" + screen;
		}

		public string Screen()
		{
			var text = Loop.Invoke(() => printer.Print(this, log, ref logShown, prompts));
			return text;
		}

		string Run(string verb, string rest)
		{
			if (InBackground && verb != "push" && verb != "token") Resume();
			switch (verb)
			{
				case "tap": return printer.Tap(Number(rest));
				case "type":
				{
					var space = rest.IndexOf(' ');
					return printer.Type(Number(space < 0 ? rest : rest.Substring(0, space)), space < 0 ? "" : rest.Substring(space + 1));
				}
				case "enter": return printer.Enter(Number(rest));
				case "pick": return printer.Pick(Number(rest));
				case "toggle": return printer.Toggle(Number(rest));
				case "link":
				{
					var space = rest.IndexOf(' ');
					if (space < 0) return "link n URL";
					return printer.Link(Number(rest.Substring(0, space)), rest.Substring(space + 1).Trim());
				}
				case "tool": return printer.Tool(Number(rest));
				case "answer": return Answer(rest);
				case "back": return Back();
				case "menu": return Menu();
				case "push": return Push(rest);
				case "token": return RenewToken();
				default: return "unknown command " + verb + " (tap, type, enter, pick, toggle, link, tool, answer, back, menu, push, token, wait, show, quit)";
			}
		}

		static int Number(string text)
		{
			if (!int.TryParse(text.Trim(), out var n)) throw new ArgumentException("a number is needed, not '" + text + "'");
			return n;
		}

		string Answer(string text)
		{
			Prompt prompt;
			lock (prompts) prompt = prompts.LastOrDefault();
			if (prompt == null) return "nothing to answer";
			var answer = text.Trim();
			if (prompt.Options != null && prompt.Options.Length > 0)
			{
				answer = prompt.Options.FirstOrDefault(o => string.Equals(o, answer, StringComparison.OrdinalIgnoreCase));
				if (answer == null) return "answer one of: " + string.Join(", ", prompt.Options);
			}
			lock (prompts) prompts.Remove(prompt);
			prompt.OnAnswer(answer);
			return null;
		}

		// The Android back button: the top page handles it (a modal page pops itself, a navigation
		// page pops its page); unhandled at the root, the activity goes to the background.
		string Back()
		{
			var root = Platform?.RootPage;
			if (root != null && root.SendBackButtonPressed()) return null;
			Activity.OnBackPressed();
			if (Activity.IsFinishing) Pause();
			return null;
		}

		void Pause()
		{
			Activity.PerformPause();
			InBackground = true;
			AddLog("app in background");
		}

		void Resume()
		{
			InBackground = false;
			Activity.PerformResume();
			AddLog("app in foreground");
		}

		string Menu()
		{
			var flyout = HeadlessPlatform.ShownPages(Platform?.RootPage).OfType<FlyoutPage>().FirstOrDefault();
			if (flyout == null) return "no menu on this screen";
			flyout.IsPresented = !flyout.IsPresented;
			return null;
		}

		// A push message reaches the app's GCM listener service, as Google Play services hand it over.
		string Push(string text)
		{
			var parts = text.Split('|');
			var service = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
				.FirstOrDefault(t => !t.IsAbstract && IsSubclass(t, "Android.Gms.Gcm.GcmListenerService"));
			if (service == null) return "no push service in this app";
			var data = new Android.OS.Bundle();
			data.PutString("title", parts.ElementAtOrDefault(0));
			data.PutString("alert", parts.ElementAtOrDefault(1));
			data.PutString("badge", parts.ElementAtOrDefault(2));
			var instance = Activator.CreateInstance(service);
			service.GetMethod("OnMessageReceived", BindingFlags.Public | BindingFlags.Instance).Invoke(instance, new object[] { "gcm", data });
			return null;
		}

		// Google Play services renew the app's push token and tell its InstanceID listener service.
		string RenewToken()
		{
			var service = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
				.FirstOrDefault(t => !t.IsAbstract && IsSubclass(t, "Android.Gms.Gcm.Iid.InstanceIDListenerService"));
			if (service == null) return "no token listener in this app";
			DeviceProfile.Current.PushTokenRenewals++;
			var instance = Activator.CreateInstance(service, true);
			service.GetMethod("OnTokenRefresh", BindingFlags.Public | BindingFlags.Instance).Invoke(instance, null);
			return null;
		}

		static bool IsSubclass(Type type, string baseName)
		{
			for (var t = type.BaseType; t != null; t = t.BaseType)
				if (t.FullName == baseName) return true;
			return false;
		}

		/// <summary>Starts an activity or another app: the app's own activities start on the phone, the rest go to the log.</summary>
		internal void StartActivity(Android.Content.Context from, Android.Content.Intent intent) => AddLog("start activity: " + intent.Describe());

		internal Android.Content.ComponentName StartService(Android.Content.Context from, Android.Content.Intent intent)
		{
			AddLog("start service: " + intent.Describe());
			if (intent.Component == null) return null;
			var service = (Service)Activator.CreateInstance(intent.Component);
			service.OnCreate();
			service.OnStartCommand(intent, StartCommandFlags.None, 1);
			return new Android.Content.ComponentName(intent.Component.FullName);
		}

		public void Dispose()
		{
			MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
			MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
			MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
			Loop.Stop();
			if (Current == this) Current = null;
		}
	}

	public class Prompt
	{
		internal Prompt(string kind, string title, string message, string[] options, Action<string> onAnswer)
		{
			Kind = kind; Title = title; Message = message; Options = options; OnAnswer = onAnswer;
		}

		public string Kind { get; }
		public string Title { get; }
		public string Message { get; }
		public string[] Options { get; }
		internal Action<string> OnAnswer { get; }

		public override string ToString() =>
			$"[{Kind}] {Title}" + (string.IsNullOrEmpty(Message) ? "" : ": " + Message) +
			(Options == null ? "  (answer with any text)" : "  (answers: " + string.Join(" | ", Options) + ")");
	}
}
