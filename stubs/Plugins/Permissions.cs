// Stand-in for Plugin.Permissions: every check and request answers as PermissionsImplementation.AnswerStatus says.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Unknown,
        Location,
        Microphone,
        Phone,
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Granted,
        Unknown
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current
        {
            get { return PermissionsImplementation.Current; }
        }
    }

    public class PermissionsImplementation : IPermissions
    {
        private static readonly PermissionsImplementation _current = new PermissionsImplementation();

        // Setting: the answer to every check and request (default Granted).
        public static PermissionStatus AnswerStatus { get; set; } = PermissionStatus.Granted;

        // What the app asked for, in order.
        public static readonly List<Permission> Requested = new List<Permission>();

        public static PermissionsImplementation Current
        {
            get { return _current; }
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(AnswerStatus);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            lock (Requested)
            {
                Requested.AddRange(permissions);
            }
            return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => AnswerStatus));
        }

        /// <summary>
        /// The empty body drops the platform's result, whereas the plugin uses it to complete its
        /// pending permission request.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}
