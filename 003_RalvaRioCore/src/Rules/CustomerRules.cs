/*
 * Static customer rules decide whether the current user may add customers, scan licenses, or edit
 * a customer's name and address, and they build the empty-search message. Name and address edits
 * follow the same order: null denies, id 0 allows, the customer's license-scan override allows,
 * then a specific permission decides.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.Rules
{
    public class CustomerRules
    {
        public static bool CanAdd()
        {
            // Either of the two hot-unit permissions is enough to add a customer.
            return ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.CustomerHotUnit) ||
                   ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.CustomerHotUnitSearch);
        }

        /// <summary>
        /// With either hot-unit permission the text is "NO MATCHES FOUND. ADD NEW CUSTOMER.";
        /// without one it is only "NO MATCHES FOUND.".
        /// </summary>
        public static string NoSearchResultsText()
        {
            string noResultsNote = "NO MATCHES FOUND.";
            if (CanAdd()) noResultsNote += " ADD NEW CUSTOMER.";

            return noResultsNote;
        }

        public static bool CanScanLicense()
        {
            return ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.ScanLicenseWhenSearch);
        }

        public static bool CanEditName(ALNOVIACustomer customer)
        {
            if (customer == null)
                return false;

            // custom (not from dms) is editable
            if (customer?.id == 0)
                return true;

            // The customer's own EnableLicenseScanOverride flag allows editing even without the
            // EditCustomerName permission.
            if (customer.EnableLicenseScanOverride)
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.EditCustomerName))
                return true;

            return false;
        }

        /// <summary>
        /// Same order as CanEditName, but the last check is the EditCustomerAddress permission.
        /// </summary>
        public static bool CanEditAddress(ALNOVIACustomer customer)
        {
            if (customer == null)
                return false;

            // custom (not from dms) is editable
            if (customer?.id == 0)
                return true;

            if (customer.EnableLicenseScanOverride)
                return true;

            if (ServiceHelper.PermissionService.HavePermissionImpersonatedUser(Permissions.EditCustomerAddress))
                return true;

            return false;
        }
    }
}
