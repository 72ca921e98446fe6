/*
 * Static rules decide what the current or impersonated user may do with an opportunity's sales
 * team, and whether a user can sign. Most sales-team checks share an order: a null opportunity
 * denies, an id of zero or below allows, OppProcessAdmin allows, and SalesTeamEdit allows only in
 * cases tied to the user's own entry. Membership is found by matching each SalesTeamEmployees
 * EmployeeId with the current user id. ActivityRules.CanSign hands off to CanSign here.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Linq;

namespace RalvaRio.Core.Rules
{
    public class OpptyRules
    {
        public static bool IsActive(Opportunity opportunity)
        {
            if (opportunity == null)
                return false;

            // An opportunity counts as active when Status is "Active" or "Hot" in any letter case,
            // e.g. "hot" also passes.
            return opportunity.Status.Equals("Active", StringComparison.OrdinalIgnoreCase) ||
                   opportunity.Status.Equals("Hot", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsSalesTeamAdmin()
        {
            return ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.OppProcessAdmin);
        }

        /// <summary>
        /// With only SalesTeamEdit, a user may edit just the position whose EmployeeId is their
        /// own.
        /// </summary>
        public static bool CanEditSalesTeamPosition(Opportunity opportunity, SalesTeamEmployee salesTeamEmployee)
        {
            if (opportunity == null)
                return false;

            // anyone can add themselves if its a new opportunity
            if (opportunity?.id <= 0)
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.OppProcessAdmin))
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.SalesTeamEdit))
            {
                if (salesTeamEmployee?.EmployeeId == ServiceHelper.ClientService.CurrentUser?.CurrentUserId)
                    return true;
            }

            return false;
        }

        public static bool CanAddToSalesTeam(Opportunity opportunity)
        {
            if (opportunity == null)
                return false;

            // anyone can add themselves if its a new opportunity
            if (opportunity?.id <= 0)
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.OppProcessAdmin))
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.SalesTeamEdit))
            {
                // A null SalesTeamEmployees list makes this lifted comparison null == 0, which is
                // false, so the add is denied; it is allowed only when the user appears zero times
                // in the list.
                if (opportunity.SalesTeamEmployees?.Count(se => se.EmployeeId == ServiceHelper.ClientService.CurrentUser?.CurrentUserId) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Starts from IsActive instead of a null check, so a null or inactive opportunity (e.g.
        /// Status "Lost") is denied even when it is unsaved. Both the admin and the SalesTeamEdit
        /// branches allow only while the user is not yet on the team.
        /// </summary>
        public static bool CanAddSelfToSalesTeam(Opportunity opportunity)
        {
            if (!IsActive(opportunity))
                return false;

            // anyone can add themselves if its a new opportunity
            if (opportunity?.id <= 0)
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.OppProcessAdmin))
            {
                // are they already added?
                if (opportunity.SalesTeamEmployees?.Count(se => se.EmployeeId == ServiceHelper.ClientService.CurrentUser?.CurrentUserId) == 0)
                    return true;
            }

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.SalesTeamEdit))
            {
                if (opportunity.SalesTeamEmployees?.Count(se => se.EmployeeId == ServiceHelper.ClientService.CurrentUser?.CurrentUserId) == 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// With only SalesTeamEdit, users may remove just their own entry, and not when that entry
        /// is marked IsOpportunityPrimary.
        /// </summary>
        public static bool CanRemoveFromSalesTeam(Opportunity opportunity, SalesTeamEmployee salesTeamEmployee)
        {
            if (opportunity == null)
                return false;

            // anyone can add themselves if its a new opportunity
            if (opportunity?.id <= 0)
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.OppProcessAdmin))
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.SalesTeamEdit))
            {
                if (ServiceHelper.ClientService.CurrentUser?.CurrentUserId == salesTeamEmployee.EmployeeId && !salesTeamEmployee.IsOpportunityPrimary)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The user argument is only null-checked; the product test reads
        /// ClientService.CurrentUser, which needs "DigiSign" or "docusign".
        /// </summary>
        public static bool CanSign(User user)
        {
            if (user == null)
                return false;

            if (ServiceHelper.ClientService.CurrentUser.HasProduct("DigiSign") || ServiceHelper.ClientService.CurrentUser.HasProduct("docusign"))
                return true;

            return false;
        }
    }
}
