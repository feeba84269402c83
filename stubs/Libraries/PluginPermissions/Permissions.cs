// Stand-in for Plugin.Permissions (Xam.Plugin.Permissions): the status of a permission comes from
// the device profile; a request asks the user on the device screen, and the answer reaches the
// app through its activity's OnRequestPermissionsResult, which hands it back here, as on Android.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Stubs;

namespace Plugin.Permissions.Abstractions
{
	public enum Permission
	{
		Camera,
		Location
	}

	public enum PermissionStatus
	{
		Denied,
		Granted,
		Unknown
	}
}

namespace Plugin.Permissions
{
	public static class CrossPermissions
	{
		public static PermissionsImplementation Current => PermissionsImplementation.Current;
	}

	public class PermissionsImplementation
	{
		const int RequestCode = 24;

		static readonly Dictionary<Permission, string> androidNames = new Dictionary<Permission, string>
		{
			{ Permission.Camera, "android.permission.CAMERA" },
			{ Permission.Location, "android.permission.ACCESS_FINE_LOCATION" }
		};

		TaskCompletionSource<Dictionary<Permission, PermissionStatus>> pending;

		public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

		static PermissionStatus Status(Permission permission) =>
			DeviceProfile.Current.GrantedPermissions.Contains(permission.ToString()) ? PermissionStatus.Granted : PermissionStatus.Denied;

		public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) => Task.FromResult(Status(permission));

		/// <summary>True once the user has refused the permission, as Android answers.</summary>
		public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission) =>
			Task.FromResult(DeviceProfile.Current.DeniedPermissions.Contains(permission.ToString()));

		public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
		{
			var asked = permissions.Where(p => Status(p) != PermissionStatus.Granted).ToArray();
			if (asked.Length == 0)
				return Task.FromResult(permissions.ToDictionary(p => p, Status));
			pending = new TaskCompletionSource<Dictionary<Permission, PermissionStatus>>();
			var phone = Phone.Current;
			phone.Ask("permission", "Allow " + DeviceProfile.Current.PackageName + " to use " + string.Join(", ", asked) + "?", null,
				new[] { "Allow", "Deny" }, answer =>
				{
					var granted = answer == "Allow";
					foreach (var name in asked.Select(p => p.ToString()))
					{
						(granted ? DeviceProfile.Current.GrantedPermissions : DeviceProfile.Current.DeniedPermissions).Add(name);
						(granted ? DeviceProfile.Current.DeniedPermissions : DeviceProfile.Current.GrantedPermissions).Remove(name);
					}
					phone.Activity.OnRequestPermissionsResult(RequestCode, permissions.Select(p => androidNames[p]).ToArray(),
						permissions.Select(p => Status(p) == PermissionStatus.Granted ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray());
				});
			return pending.Task;
		}

		/// <summary>The activity hands the user's answer over here.</summary>
		public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
		{
			if (requestCode != RequestCode || pending == null) return;
			var results = new Dictionary<Permission, PermissionStatus>();
			for (int i = 0; i < permissions.Length; i++)
			{
				var permission = androidNames.First(kv => kv.Value == permissions[i]).Key;
				results[permission] = grantResults[i] == Android.Content.PM.Permission.Granted ? PermissionStatus.Granted : PermissionStatus.Denied;
			}
			var done = pending;
			pending = null;
			done.TrySetResult(results);
		}
	}
}
