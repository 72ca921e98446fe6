/*
 * Keeps two permission tables keyed by every Permissions enum value: one for the original user and
 * one for the impersonated user, both filled from each user's role names. BuildPermissions must
 * run before the HavePermission lookups mean anything. Each build resets both tables to false and
 * then marks the permissions whose enum names appear in that user's Roles. RequestPermission and
 * CheckPermission go to the device permissions plugin instead and count only a Granted status. Any
 * exception there is logged and turns into false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Permissions;
using RalvaRio.Util;
using RalvaRio.Util.Models;
using Plugin.Permissions.Abstractions;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.Services
{
    public class PermissionService : BaseService, IPermissionService
    {
        /// <summary>
        /// Maps each Permissions value to whether the original user's roles grant it. Every enum
        /// value is present after a build.
        /// </summary>
        private readonly Dictionary<Permissions, bool> originalUserPermissionsDictionary = new Dictionary<Permissions, bool>();
        /// <summary>
        /// Same shape as the original-user table, but for the impersonated user. It stays all false
        /// when there is no impersonated user.
        /// </summary>
        private readonly Dictionary<Permissions, bool> impersonatedUserPermissionsDictionary = new Dictionary<Permissions, bool>();

        public PermissionService(ILoggingService loggingService)
            : base(loggingService)
        {
        }

        /// <summary>
        /// Gives both tables one false entry per enum value, so grants left from a previous user do
        /// not survive a rebuild. The indexer writes in BuildPermissions also rely on these keys
        /// being present.
        /// </summary>
        private void InitializeDictionary()
        {
            originalUserPermissionsDictionary.Clear();
            var permissions = Enum.GetValues(typeof(Permissions)).Cast<Permissions>();

            foreach (var permission in permissions)
            {
                originalUserPermissionsDictionary.Add(permission, false);
            }

            impersonatedUserPermissionsDictionary.Clear();
            permissions = Enum.GetValues(typeof(Permissions)).Cast<Permissions>();

            foreach (var permission in permissions)
            {
                impersonatedUserPermissionsDictionary.Add(permission, false);
            }
        }

        public Task BuildPermissions(User user)
        {
            InitializeDictionary();

            // A null user, a null OriginalUser or null Roles leaves every original-user permission
            // false.
            if (user?.OriginalUser != null && user.OriginalUser.Roles != null)
            {
                // The keys are copied to a list first, so the loop does not enumerate the
                // dictionary it is writing to.
                foreach (var permission in originalUserPermissionsDictionary.Keys.ToList())
                {
                    // The match uses the enum member's name. For example, a permission named X is
                    // granted only if Roles.Contains("X") is true.
                    originalUserPermissionsDictionary[permission] = user.OriginalUser.Roles.Contains(permission.ToString());
                }
            }

            if (user?.ImpersonatedUser != null && user.ImpersonatedUser.Roles != null)
            {
                foreach (var permission in impersonatedUserPermissionsDictionary.Keys.ToList())
                {
                    impersonatedUserPermissionsDictionary[permission] = user.ImpersonatedUser.Roles.Contains(permission.ToString());
                }
            }

            // All the work above is synchronous, so an already completed task is returned.
            return Task.FromResult(0);
        }

        public bool HavePermissionImpersonatedUser(Permissions permission)
        {
            // The ContainsKey guard makes the lookup return false, rather than throw, when
            // BuildPermissions has not run yet.
            return (impersonatedUserPermissionsDictionary.ContainsKey(permission)) && (impersonatedUserPermissionsDictionary[permission]);
        }

        public bool HavePermissionOriginalUser(Permissions permission)
        {
            return (originalUserPermissionsDictionary.ContainsKey(permission)) && (originalUserPermissionsDictionary[permission]);
        }

        public async Task<bool> RequestPermission<T>() where T : BasePermission, new()
        {
            try
            {
                // Any status other than Granted, such as denied or unknown, gives false.
                return await CrossPermissions.Current.RequestPermissionAsync<T>() == PermissionStatus.Granted;
            }
            catch (Exception ex)
            {
                // The logged message names the permission type T. The method then falls through to
                // return false.
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "RequestPermission"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, string.Format("request permission for {0}", typeof(T))), true));
            }

            return false;
        }

        public async Task<bool> CheckPermission<T>() where T : BasePermission, new()
        {
            try
            {
                // This only reads the current status and does not prompt the user.
                return await CrossPermissions.Current.CheckPermissionStatusAsync<T>() == PermissionStatus.Granted;
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "CheckPermission"), string.Format(Util.Helpers.Constants.Logging.ExceptionMessages.GenericExceptionFormat, string.Format("check permission for {0}", typeof(T)))));
            }

            return false;
        }
    }
}
