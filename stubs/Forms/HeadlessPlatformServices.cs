// Stand-in for the Android platform services that Xamarin.Forms.Platform.Android gives
// Xamarin.Forms: the main thread, timers, assemblies, sizes of native views and opened URIs, all
// on the stand-in phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Stubs
{
	public class HeadlessPlatformServices : IPlatformServices
	{
		readonly Assembly[] assemblies;

		HeadlessPlatformServices(Assembly[] assemblies) { this.assemblies = assemblies; }

		/// <summary>Sets Xamarin.Forms up as Forms.Init does on Android.</summary>
		public static void Install(Assembly appAssembly)
		{
			var loaded = new List<Assembly>();
			Load(appAssembly, loaded);
			Load(typeof(HeadlessPlatformServices).Assembly, loaded);
			Device.PlatformServices = new HeadlessPlatformServices(loaded.ToArray());
			Device.Info = new HeadlessDeviceInfo();
			Device.SetIdiom(TargetIdiom.Phone);
			DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
		}

		// The app's assemblies are all loaded at start, as they are from the APK.
		static void Load(Assembly assembly, List<Assembly> loaded)
		{
			if (loaded.Contains(assembly)) return;
			loaded.Add(assembly);
			foreach (var name in assembly.GetReferencedAssemblies())
			{
				if (name.Name.StartsWith("System") || name.Name.StartsWith("Microsoft") || name.Name == "netstandard" || name.Name == "mscorlib") continue;
				try { Load(Assembly.Load(name), loaded); }
				catch (FileNotFoundException) { }
			}
		}

		public bool IsInvokeRequired => !Phone.Current.Loop.IsMainThread;

		public string RuntimePlatform => Device.Android;

		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread(Action action) => Phone.Current.Loop.Post(action);

		public Ticker CreateTicker() => new HeadlessTicker();

		public Assembly[] GetAssemblies() => assemblies;

		public string GetHash(string input) => GetMD5Hash(input);

		public string GetMD5Hash(string input)
		{
			using (var md5 = MD5.Create())
				return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
		}

		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 17;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Header: return 96;
				case NamedSize.Title: return 24;
				case NamedSize.Subtitle: return 16;
				case NamedSize.Caption: return 12;
				default: return 14;
			}
		}

		public Color GetNamedColor(string name) => Color.Default;

		public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
		{
			using (var client = new HttpClient())
			{
				var response = await client.GetAsync(uri, cancellationToken);
				response.EnsureSuccessStatusCode();
				return new MemoryStream(await response.Content.ReadAsByteArrayAsync());
			}
		}

		/// <summary>The app's isolated storage: a folder among its files (Xamarin.Forms keeps its image cache there).</summary>
		public IIsolatedStorageFile GetUserStoreForApplication() =>
			new IsolatedStorage(Path.Combine(DeviceProfile.Current.FilesDir, ".config", ".isolated-storage"));

		public void OpenUriAction(Uri uri) => Phone.Current.AddLog("open uri: " + uri.OriginalString);

		public void StartTimer(TimeSpan interval, Func<bool> callback) => Phone.Current.Loop.StartTimer(interval, callback);

		public void QuitApplication() => Phone.Current.AddLog("application quit");

		/// <summary>The size a native view of this element would ask for: text by its length and font size.</summary>
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			double width, height;
			switch (view)
			{
				case Label label:
					return TextSize(label.FormattedText?.ToString() ?? label.Text, label.FontSize, widthConstraint);
				case Button button:
					var text = TextSize(button.Text, button.FontSize, widthConstraint - 32);
					width = text.Request.Width + 32; height = Math.Max(48, text.Request.Height + 16);
					break;
				case Entry _:
				case Editor _:
				case SearchBar _:
				case Picker _:
				case DatePicker _:
				case TimePicker _:
					width = double.IsInfinity(widthConstraint) ? 200 : widthConstraint; height = 45;
					break;
				case Switch _:
					width = 50; height = 30;
					break;
				case WebView _:
					width = double.IsInfinity(widthConstraint) ? 360 : widthConstraint;
					height = double.IsInfinity(heightConstraint) ? 480 : heightConstraint;
					break;
				case ProgressBar _:
					width = double.IsInfinity(widthConstraint) ? 100 : widthConstraint; height = 4;
					break;
				default:
					width = 40; height = 40;
					break;
			}
			return new SizeRequest(new Size(Math.Min(width, widthConstraint), Math.Min(height, heightConstraint)));
		}

		static SizeRequest TextSize(string text, double fontSize, double widthConstraint)
		{
			if (string.IsNullOrEmpty(text)) return new SizeRequest(new Size(0, fontSize * 1.3));
			if (fontSize <= 0) fontSize = 14;
			double charWidth = fontSize * 0.55, lineWidth = 0, width = 0;
			int lines = 0;
			foreach (var line in text.Split('\n'))
			{
				var full = line.Length * charWidth;
				var wraps = double.IsInfinity(widthConstraint) || widthConstraint <= 0 ? 1 : Math.Max(1, (int)Math.Ceiling(full / widthConstraint));
				lines += wraps;
				lineWidth = wraps > 1 ? widthConstraint : full;
				width = Math.Max(width, lineWidth);
			}
			return new SizeRequest(new Size(width, lines * fontSize * 1.3));
		}

		class IsolatedStorage : IIsolatedStorageFile
		{
			readonly string root;

			public IsolatedStorage(string root)
			{
				this.root = root;
				Directory.CreateDirectory(root);
			}

			string Full(string path) => Path.Combine(root, path);

			public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Full(path)));

			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));

			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));

			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
				Task.FromResult<Stream>(new FileStream(Full(path), mode, access));

			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
				Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
		}

		class HeadlessDeviceInfo : DeviceInfo
		{
			public override Size PixelScreenSize => new Size(DeviceProfile.Current.WidthPixels, DeviceProfile.Current.HeightPixels);
			public override Size ScaledScreenSize => new Size(DeviceProfile.Current.WidthPixels / DeviceProfile.Current.Density, DeviceProfile.Current.HeightPixels / DeviceProfile.Current.Density);
			public override double ScalingFactor => DeviceProfile.Current.Density;
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		// Animation frames every 16 ms on the main thread, as the Android choreographer gives them.
		class HeadlessTicker : Ticker
		{
			bool enabled;

			protected override void EnableTimer()
			{
				enabled = true;
				Phone.Current.Loop.StartTimer(TimeSpan.FromMilliseconds(16), () =>
				{
					if (enabled) SendSignals();
					return enabled;
				});
			}

			protected override void DisableTimer() => enabled = false;
		}
	}
}
