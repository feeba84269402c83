// Starts the app (SydeVia.MainActivity) on the stand-in phone against the stand-in servers, each
// time as a new process of the app: its static state goes back to its start. Install puts a fresh
// copy of an app of stubs/Server/data/apps.json (its TortarexAppID in the shipped config) on a new
// phone; Restart starts it again on the same phone, with the files it kept.
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using Stubs;

namespace Tests.Support
{
	public static class App
	{
		public static Phone Install(long appId, out string screen, DeviceProfile profile = null)
		{
			Backend.Start();
			DeviceProfile.Current = profile ?? new DeviceProfile();
			File.WriteAllText(Path.Combine(System.AppContext.BaseDirectory, "Assets", "config.xml"),
				"<configuration><setting><TortarexAppID>" + appId + "</TortarexAppID></setting></configuration>");
			return Launch(out screen);
		}

		public static Phone Restart(Phone phone, out string screen)
		{
			phone.Dispose();
			return Launch(out screen);
		}

		static Phone Launch(out string screen)
		{
			foreach (var type in typeof(Tortarex.GlobalVar).Assembly.GetTypes())
			{
				if (type.ContainsGenericParameters) continue;
				foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!field.IsLiteral && !field.IsInitOnly)
						field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
				if (type.TypeInitializer != null)
				{
					// the type initializer runs again (reflection's Invoke would only make sure it ran once)
					var rerun = new DynamicMethod("rerun", null, System.Type.EmptyTypes, type.Module, true);
					var il = rerun.GetILGenerator();
					il.Emit(OpCodes.Call, type.TypeInitializer);
					il.Emit(OpCodes.Ret);
					rerun.Invoke(null, null);
				}
			}
			var phone = new Phone();
			screen = phone.Start("SydeVia.MainActivity");
			return phone;
		}
	}
}
