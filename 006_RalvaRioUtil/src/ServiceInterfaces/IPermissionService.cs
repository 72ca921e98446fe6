/*
 * Permission contract that checks app permissions for the original or impersonated user and builds
 * them from a User. It also checks or requests device permissions by type, where T is a
 * BasePermission with a parameterless constructor.
 */
using RalvaRio.Util.Models;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IPermissionService
    {
        bool HavePermissionOriginalUser(Permissions permission);
        bool HavePermissionImpersonatedUser(Permissions permission);
        Task BuildPermissions(User user);
        Task<bool> RequestPermission<T>() where T : BasePermission, new();
        Task<bool> CheckPermission<T>() where T : BasePermission, new();
    }
}
