/*
 * Checks CustomerRules for a signed-in user with and without the roles concerned: when a
 * customer's name may be edited, and which text an empty search shows.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Rules;
using Xunit;

namespace RalvaRio.Tests.Core.Rules
{
    [Collection(ServiceHelperCollection.Name)]
    public class CustomerRulesTests
    {
        [Fact]
        public void A_name_is_editable_on_a_new_customer_after_a_licence_scan_or_with_the_permission()
        {
            SignedInUser.Set(7);
            // An id of 0 is a new customer, whose name can be edited without any role.
            Assert.True(CustomerRules.CanEditName(new ALNOVIACustomer { id = 0 }));
            Assert.True(CustomerRules.CanEditName(new ALNOVIACustomer { id = 12, EnableLicenseScanOverride = true }));
            Assert.False(CustomerRules.CanEditName(new ALNOVIACustomer { id = 12 }));
            Assert.False(CustomerRules.CanEditName(null));

            SignedInUser.Set(7, roles: new[] { "EditCustomerName" });
            Assert.True(CustomerRules.CanEditName(new ALNOVIACustomer { id = 12 }));
            // The name-editing role does not open the address to editing.
            Assert.False(CustomerRules.CanEditAddress(new ALNOVIACustomer { id = 12 }));
        }

        [Fact]
        public void An_empty_search_offers_a_new_customer_only_to_users_who_may_add_one()
        {
            SignedInUser.Set(7);
            Assert.Equal("NO MATCHES FOUND.", CustomerRules.NoSearchResultsText());

            SignedInUser.Set(7, roles: new[] { "CustomerHotUnitSearch" });
            // The customer search role adds the offer to add a new customer.
            Assert.Equal("NO MATCHES FOUND. ADD NEW CUSTOMER.", CustomerRules.NoSearchResultsText());
        }
    }
}
