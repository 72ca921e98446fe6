/*
 * Checks ActivityRules against users signed in by SignedInUser, which rebuilds the permissions on
 * each Set, so a later call in a test replaces the earlier user. Editing, signing, the earliest
 * back date and the email check are each tried with and without the role or product they depend
 * on.
 */
using System;
using RalvaRio.Core.Models;
using RalvaRio.Core.Rules;
using Xunit;

namespace RalvaRio.Tests.Core.Rules
{
    [Collection(ServiceHelperCollection.Name)]
    public class ActivityRulesTests
    {
        [Fact]
        public void An_activity_is_edited_by_its_assignee_or_a_holder_of_the_sign_permission()
        {
            SignedInUser.Set(7);
            Assert.True(ActivityRules.CanEdit(new ActivityHistory { AssignedToId = 7 }));
            Assert.False(ActivityRules.CanEdit(new ActivityHistory { AssignedToId = 8 }));
            Assert.False(ActivityRules.CanEdit((ActivityHistory)null));

            SignedInUser.Set(7, roles: new[] { "AssignedActivitySign" });
            Assert.True(ActivityRules.CanEdit(new ActivityHistory { AssignedToId = 8 }));
        }

        [Fact]
        public void Signing_an_activity_needs_the_product_and_an_opportunity_exactly_Active()
        {
            SignedInUser.Set(7, products: new[] { "DigiSign" });
            Assert.True(ActivityRules.CanSign(new ActivityHistory { OpptyStatus = "Active" }));
            // Status is compared case-sensitively: lower-case "active" fails.
            Assert.False(ActivityRules.CanSign(new ActivityHistory { OpptyStatus = "active" }));

            SignedInUser.Set(7);
            Assert.False(ActivityRules.CanSign(new ActivityHistory { OpptyStatus = "Active" }));
        }

        [Fact]
        public void Back_dating_is_open_only_with_the_past_due_permission()
        {
            SignedInUser.Set(7, roles: new[] { "ActivityHistoryPastDue" });
            // With the past-due role there is no lower bound, given as DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, ActivityRules.MinBackDate());

            SignedInUser.Set(7);
            var before = DateTime.Now;
            // Without the role the minimum is the current time, so it must fall between the
            // readings taken before and after the call.
            Assert.InRange(ActivityRules.MinBackDate(), before, DateTime.Now);
        }

        [Fact]
        public void Test_drive_card_and_follow_up_tasks_are_emails()
        {
            Assert.True(ActivityRules.IsEmail(new ActivityHistory { TaskTypeID = 14 }));
            Assert.False(ActivityRules.IsEmail(new ActivityHistory { TaskTypeID = 5 }));
        }
    }
}
