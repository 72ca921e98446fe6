// Stand-in for Plugin.Permissions: each permission is Unknown until the app asks for it; the
// stand-in device's user grants what is asked.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum PermissionStatus { Denied, Disabled, Granted, Restricted, Unknown }
}

namespace Plugin.Permissions
{
    public abstract class BasePermission
    {
    }

    public class CameraPermission : BasePermission { }

    public class LocationPermission : BasePermission { }

    public class PermissionsImplementation
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        readonly ConcurrentDictionary<Type, PermissionStatus> statuses = new ConcurrentDictionary<Type, PermissionStatus>();

        /// <summary>
        /// Unknown until a request, where the library asks Android for the app's current grant.
        /// </summary>
        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new()
            => Task.FromResult(statuses.GetValueOrDefault(typeof(T), PermissionStatus.Unknown));

        /// <summary>
        /// Grants the first request without showing Android's dialog, and answers any other stored
        /// status again.
        /// </summary>
        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new()
            => Task.FromResult(statuses.AddOrUpdate(typeof(T), PermissionStatus.Granted,
                (type, status) => status == PermissionStatus.Unknown ? PermissionStatus.Granted : status));

        /// <summary>Takes Android's answer to a request (grantResults are Android's Permission values).</summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Array grantResults) { }
    }

    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }
}
