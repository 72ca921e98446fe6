/*
 * Checks OpptyRules on opportunities built in place; ExistingOpportunity gives a saved, active one
 * with the given sales team. User 7 is signed in with the role each case needs, so the same team
 * members are judged as self (id 7) or as another user (id 8).
 */
using System.Collections.Generic;
using RalvaRio.Core.Models;
using RalvaRio.Core.Rules;
using Xunit;

namespace RalvaRio.Tests.Core.Rules
{
    [Collection(ServiceHelperCollection.Name)]
    public class OpptyRulesTests
    {
        private static Opportunity ExistingOpportunity(params SalesTeamEmployee[] salesTeam)
            => new Opportunity { id = 5, Status = "Active", SalesTeamEmployees = new List<SalesTeamEmployee>(salesTeam) };

        [Fact]
        public void Active_and_hot_opportunities_are_active_in_any_case()
        {
            // Status matches without regard to case: lower-case "hot" counts as active.
            Assert.True(OpptyRules.IsActive(new Opportunity { Status = "hot" }));
            Assert.False(OpptyRules.IsActive(new Opportunity { Status = "Lost" }));
            Assert.False(OpptyRules.IsActive(null));
        }

        [Fact]
        public void A_sales_team_editor_changes_only_their_own_membership_and_never_the_primary()
        {
            SignedInUser.Set(7, roles: new[] { "SalesTeamEdit" });
            var self = new SalesTeamEmployee { EmployeeId = 7 };
            var other = new SalesTeamEmployee { EmployeeId = 8 };

            Assert.True(OpptyRules.CanAddToSalesTeam(ExistingOpportunity(other)));
            // A user who is already on the team can't be added again.
            Assert.False(OpptyRules.CanAddToSalesTeam(ExistingOpportunity(self)));
            Assert.True(OpptyRules.CanEditSalesTeamPosition(ExistingOpportunity(self), self));
            Assert.False(OpptyRules.CanEditSalesTeamPosition(ExistingOpportunity(other), other));
            Assert.True(OpptyRules.CanRemoveFromSalesTeam(ExistingOpportunity(self), self));
            Assert.False(OpptyRules.CanRemoveFromSalesTeam(ExistingOpportunity(other), other));
            // Removal reads the primary flag on the member passed in, which here is not the
            // instance in the team list.
            Assert.False(OpptyRules.CanRemoveFromSalesTeam(ExistingOpportunity(self), new SalesTeamEmployee { EmployeeId = 7, IsOpportunityPrimary = true }));
        }

        [Fact]
        public void Anyone_joins_a_new_opportunity_unless_it_is_inactive_and_admins_change_any_team()
        {
            SignedInUser.Set(7);
            // An id of 0 is a new opportunity, which any user may join.
            Assert.True(OpptyRules.CanAddToSalesTeam(new Opportunity { id = 0 }));
            // Joining is refused when the status is inactive, as Lost is.
            Assert.False(OpptyRules.CanAddSelfToSalesTeam(new Opportunity { id = 0, Status = "Lost" }));
            Assert.False(OpptyRules.CanRemoveFromSalesTeam(ExistingOpportunity(), new SalesTeamEmployee { EmployeeId = 8 }));

            SignedInUser.Set(7, roles: new[] { "OppProcessAdmin" });
            // The process admin role lifts the self-only limit on removing members and on adding
            // oneself.
            Assert.True(OpptyRules.CanRemoveFromSalesTeam(ExistingOpportunity(), new SalesTeamEmployee { EmployeeId = 8 }));
            Assert.True(OpptyRules.CanAddSelfToSalesTeam(ExistingOpportunity(new SalesTeamEmployee { EmployeeId = 8 })));
        }

        [Fact]
        public void Signing_needs_a_digital_signature_product_on_the_current_user()
        {
            var user = SignedInUser.Set(7, products: new[] { "DocuSign" });
            Assert.True(OpptyRules.CanSign(user));

            user = SignedInUser.Set(7);
            Assert.False(OpptyRules.CanSign(user));
            Assert.False(OpptyRules.CanSign(null));
        }
    }
}
