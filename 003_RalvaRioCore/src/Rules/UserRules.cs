/*
 * Answers feature and permission checks from the current user held by ServiceHelper.ClientService.
 * Product and company option checks read the impersonated company, and role checks read either the
 * impersonated or the original user. A null anywhere along that chain counts as false. The manager
 * and specialist checks build on HasPermission, and HasServiceEquity also combines HasProduct and
 * HasCompanyOption. The license scanner helpers combine a product flag with the subscription
 * string passed in.
 */
using System;
using System.Linq;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.Rules
{
    public static class UserRules
    {
        #region user security

        /// <summary>
        /// Returns "DarwinPlanSel" when that product is listed, else "darwin" when that one is,
        /// else an empty string; the DarwinPlanSel check runs second, so it wins when both are
        /// listed.
        /// </summary>
        public static string GetDarwinProduct()
        {
            string darwinProduct = string.Empty;

            if (ServiceHelper.ClientService?.CurrentUser?.ImpersonatedCompany?.Products?.Contains("darwin", StringComparer.OrdinalIgnoreCase) == true)
            {
                darwinProduct = "darwin";
            }

            if (ServiceHelper.ClientService?.CurrentUser?.ImpersonatedCompany?.Products?.Contains("DarwinPlanSel", StringComparer.OrdinalIgnoreCase) == true)
            {
                darwinProduct = "DarwinPlanSel";
            }

            return darwinProduct;
        }

        /// <summary>
        /// Checks that one of darwin products are present
        /// </summary>
        /// <returns></returns>
        public static bool HasDarwinProduct()
        {
            return !string.IsNullOrEmpty(GetDarwinProduct());
        }

        /// <summary>
        /// Unlike the other product checks, this Contains call passes no OrdinalIgnoreCase comparer
        /// and uses the collection's default comparison; a null chain gives false.
        /// </summary>
        public static bool HasCreditDisposition()
        {
            return ServiceHelper.ClientService?.CurrentUser?.ImpersonatedCompany?.Products?.Contains("CreditApplicationDisposition") ?? false;
        }

        /// <summary>
        /// True only for managers whose company has PerfectProspect, or has Xchange together with
        /// the Enable_Xchange option turned on.
        /// </summary>
        public static bool HasServiceEquity()
        {
            if (IsManager())
            {
                if (UserRules.HasProduct("PerfectProspect"))
                    return true;
                else if (UserRules.HasProduct("Xchange") && UserRules.HasCompanyOption("Enable_Xchange"))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Requires both the OnPoint product on the impersonated company and at least one
        /// department of the impersonated user flagged IsUpQueue.
        /// </summary>
        public static bool HasOnPoint()
        {
            if (ServiceHelper.ClientService?.CurrentUser?.ImpersonatedCompany?.Products?.Contains("OnPoint", StringComparer.OrdinalIgnoreCase) != true)
                return false;

            if (ServiceHelper.ClientService?.CurrentUser?.ImpersonatedUser?.Departments?.Any(d => d.IsUpQueue) != true)
                return false;

            return true;
        }

        /// <summary>
        /// Returns a value specific for the company of a company depository that is on
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool HasCompanyOption(string name)
        {
            // An option counts only when its name matches case-insensitively and its Value is
            // true; a missing options list yields false.
            if (ServiceHelper.ClientService?.CurrentUser?.ImpersonatedCompany?.CompanyOptions?.Any(o => name.Equals(o.name, StringComparison.OrdinalIgnoreCase) && o.Value) == true)
                return true;
            else
                return false;
        }

        public static bool HasProduct(string product)
        {
            if (ServiceHelper.ClientService?.CurrentUser?.ImpersonatedCompany?.Products?.Contains(product, StringComparer.OrdinalIgnoreCase) == true)
                return true;

            return false;
        }

        public static bool HasOriginalPermission(Permissions permission)
        {
            return HasOriginalPermission(ServiceHelper.ClientService?.CurrentUser, permission);
        }

        /// <summary>
        /// Checks the roles of the user's original identity rather than the impersonated one,
        /// matching the permission by its enum name.
        /// </summary>
        public static bool HasOriginalPermission(User user, Permissions permission)
        {
            if (user?.OriginalUser?.Roles == null)
                return false;
            if (user.OriginalUser.Roles.Contains(permission.ToString()))
                return true;
            return false;
        }

        public static bool HasPermission(Permissions permission)
        {
            return HasPermission(ServiceHelper.ClientService?.CurrentUser, permission);
        }

        /// <summary>
        /// Same role lookup as HasOriginalPermission but against the impersonated user, which
        /// IsManager and the specialist checks rely on.
        /// </summary>
        public static bool HasPermission(User user, Permissions permission)
        {
            if (user?.ImpersonatedUser?.Roles == null)
                return false;
            if (user.ImpersonatedUser.Roles.Contains(permission.ToString()))
                return true;
            return false;
        }

        /// <summary>
        /// Follows the client's premium flag, and is false when the client service is missing.
        /// </summary>
        public static bool HasCustomerJourneyPagePermission()
        {
            return ServiceHelper.ClientService?.HasPremium ?? false;
        }

        public static bool HasCustomerSearchMenuPermission()
        {
            return true;
        }

        public static bool HasEmailMenuPermission()
        {
            return true;
        }

        /// <summary>
        /// Delegates to PermissionService rather than reading the role lists that HasPermission
        /// uses.
        /// </summary>
        public static bool HasTextingMenuPermission()
        {
            return ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.IsPremiumText);
        }

        /// <summary>
        /// Manager status means holding the SetupCorporateAccount role on the impersonated user.
        /// </summary>
        public static bool IsManager()
        {
            return HasPermission(Permissions.SetupCorporateAccount);
        }

        public static bool IsBriretecSpecialist()
        {
            return HasPermission(Permissions.IsBriretecSpecialist);
        }

        public static bool IsWeblinkSpecialist()
        {
            return HasPermission(Permissions.IsWeblinkSpecialist);
        }

        public static LicenseScanResult.ScanModes LicenseScannerMode(string enhancedSubscription)
        {
            // don't even use enhanced license scanning unless the product is enabled
            if (!HasProduct("Mob_Enh_LicScan"))
                return LicenseScanResult.ScanModes.Basic;

            // not a great way to check for subscription availability, but this is usually done on app launch
            //   so it shouldn't be an issue to do it this way
            if (string.IsNullOrEmpty(enhancedSubscription))
                return LicenseScanResult.ScanModes.Basic;

            return LicenseScanResult.ScanModes.Enhanced;
        }

        /// <summary>
        /// When the product is on but the subscription is empty, returns a user-facing message and
        /// logs an exception without throwing; otherwise returns an empty string.
        /// </summary>
        public static string CheckLicenseScannerConfiguration(string enhancedSubscription)
        {
            string errorMessage = string.Empty;

            // the enhanced license scan product is enabled but for whatever reason it didn't retrieve a subscription, just log it for now
            if (HasProduct("Mob_Enh_LicScan") && string.IsNullOrEmpty(enhancedSubscription))
            {
                // let the user know that we weren't able to discover the enhanced license scan capability and we will run in basic mode
                errorMessage = "The enhanced license scan product is not properly setup (subscription not found). Therefore the license scanner will run in basic mode.";

                // log it
                System.Exception ex = new System.Exception("Enhanced License Scan Product: Subscription not found.");
                ServiceHelper.LoggingService.LogException(new Util.Models.Logging.ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(typeof(UserRules), nameof(CheckLicenseScannerConfiguration)), ex.Message, false));
            }

            return errorMessage;
        }

        #endregion user security
    }
}
