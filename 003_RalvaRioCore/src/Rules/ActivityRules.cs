/*
 * Static permission checks decide whether the current or impersonated user may edit, sign,
 * reassign or back-date activities. Each check asks ServiceHelper's permission service or compares
 * the current user's id with an assignee id, and CanSign also hands off to OpptyRules.CanSign. No
 * state is kept, so every call queries the services again.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;
using System;

namespace RalvaRio.Core.Rules
{
    public class ActivityRules
    {
        /// <summary>
        /// A null history is denied; otherwise editing is allowed with the AssignedActivitySign
        /// permission, or when the current user id equals AssignedToId.
        /// </summary>
        public static bool CanEdit(ActivityHistory activityHistory)
        {
            if (activityHistory == null)
                return false;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.AssignedActivitySign))
                return true;

            if (ServiceHelper.ClientService.CurrentUser?.CurrentUserId == activityHistory.AssignedToId)
                return true;

            return false;
        }

        /// <summary>
        /// Uses the same order as the ActivityHistory overload but compares against AssignedUserId.
        /// </summary>
        public static bool CanEdit(OrganizerItem organizerItem)
        {
            if (organizerItem == null)
                return false;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.AssignedActivitySign))
                return true;

            if (ServiceHelper.ClientService.CurrentUser?.CurrentUserId == organizerItem.AssignedUserId)
                return true;

            return false;
        }

        public static bool CanReassignTask()
        {
            return ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.ActivityTaskReassign);
        }

        public static bool CanBackDate()
        {
            return ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.ActivityHistoryPastDue);
        }

        /// <summary>
        /// Returns DateTime.MinValue when back-dating is allowed, so any past date passes;
        /// otherwise the local DateTime.Now is the earliest allowed date.
        /// </summary>
        public static DateTime MinBackDate()
        {
            return CanBackDate() ? DateTime.MinValue : DateTime.Now;
        }

        /// <summary>
        /// Signing needs a digital-sign product for the current user (via OpptyRules.CanSign) and
        /// an OpptyStatus of exactly "Active"; this comparison is case-sensitive, unlike
        /// OpptyRules.IsActive.
        /// </summary>
        public static bool CanSign(ActivityHistory activityHistory)
        {
            if (activityHistory == null)
                return false;

            // user needs for digital sign
            if (!OpptyRules.CanSign(ServiceHelper.ClientService.CurrentUser))
                return false;

            // opportunity must not be closed/delivered/lost/etc
            if (activityHistory.OpptyStatus == "Active")
                return true;

            return false;
        }

        public static bool IsEmail(ActivityHistory activityHistory)
        {
            if (activityHistory == null)
                return false;

            // Only these four TaskTypeID values count; any other id, including 0, gives false.
            return activityHistory.TaskTypeID == 20 //TestDrive 
                || activityHistory.TaskTypeID == 3  //Card
                || activityHistory.TaskTypeID == 14 //FollowUp 
                || activityHistory.TaskTypeID == 13; //FollowUp Call
        }
    }
}
