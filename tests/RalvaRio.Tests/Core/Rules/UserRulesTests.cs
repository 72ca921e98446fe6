/*
 * Checks UserRules for a user signed in with given roles and products: which Darwin product
 * applies, service equity, OnPoint, credit disposition and licence scanning. Several tests change
 * the returned user after Set, showing that those rules read the company options and departments
 * at call time. One test checks that the shared platform's logger recorded an exception.
 */
using System.Collections.Generic;
using RalvaRio.Core.Rules;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Models;
using Xunit;

namespace RalvaRio.Tests.Core.Rules
{
    [Collection(ServiceHelperCollection.Name)]
    public class UserRulesTests
    {
        [Fact]
        public void The_plan_selection_darwin_product_wins_over_plain_darwin()
        {
            SignedInUser.Set(7, products: new[] { "DARWIN", "DarwinPlanSel" });
            Assert.Equal("DarwinPlanSel", UserRules.GetDarwinProduct());

            SignedInUser.Set(7, products: new[] { "DARWIN" });
            // Plain DARWIN comes back as lower-case "darwin", not in the product's own spelling.
            Assert.Equal("darwin", UserRules.GetDarwinProduct());

            SignedInUser.Set(7);
            Assert.False(UserRules.HasDarwinProduct());
        }

        [Fact]
        public void Service_equity_is_for_managers_with_perfect_prospect_or_an_enabled_xchange()
        {
            SignedInUser.Set(7, roles: new[] { "SetupCorporateAccount" }, products: new[] { "PerfectProspect" });
            Assert.True(UserRules.HasServiceEquity());

            var user = SignedInUser.Set(7, roles: new[] { "SetupCorporateAccount" }, products: new[] { "Xchange" });
            user.ImpersonatedCompany.CompanyOptions = new List<CompanyOption> { new CompanyOption { name = "enable_xchange", Value = false } };
            // Xchange counts only while the company's enable_xchange option is true; flipping the
            // option on the same user changes the answer without signing in again.
            Assert.False(UserRules.HasServiceEquity());
            user.ImpersonatedCompany.CompanyOptions[0].Value = true;
            Assert.True(UserRules.HasServiceEquity());

            SignedInUser.Set(7, products: new[] { "PerfectProspect" });
            // The product alone is not enough without the SetupCorporateAccount role.
            Assert.False(UserRules.HasServiceEquity());
        }

        [Fact]
        public void OnPoint_needs_the_product_and_an_up_queue_department()
        {
            var user = SignedInUser.Set(7, products: new[] { "OnPoint" });
            user.ImpersonatedUser.Departments = new List<Departments> { new Departments { IsUpQueue = false } };
            Assert.False(UserRules.HasOnPoint());

            user.ImpersonatedUser.Departments.Add(new Departments { IsUpQueue = true });
            // One up-queue department among several is enough.
            Assert.True(UserRules.HasOnPoint());
        }

        [Fact]
        public void Credit_disposition_product_is_matched_case_sensitively()
        {
            SignedInUser.Set(7, products: new[] { "creditapplicationdisposition" });
            // The product spelled in lower case does not count.
            Assert.False(UserRules.HasCreditDisposition());

            SignedInUser.Set(7, products: new[] { "CreditApplicationDisposition" });
            Assert.True(UserRules.HasCreditDisposition());
        }

        [Fact]
        public void Enhanced_licence_scanning_needs_the_product_and_a_subscription_else_it_warns()
        {
            SignedInUser.Set(7, products: new[] { "Mob_Enh_LicScan" });
            Assert.Equal(LicenseScanResult.ScanModes.Enhanced, UserRules.LicenseScannerMode("subscription"));
            Assert.Equal(string.Empty, UserRules.CheckLicenseScannerConfiguration("subscription"));
            // An empty subscription falls back to Basic even with the product, and the check
            // returns a warning and logs an exception under its own method name.
            Assert.Equal(LicenseScanResult.ScanModes.Basic, UserRules.LicenseScannerMode(""));
            Assert.StartsWith("The enhanced license scan product is not properly setup", UserRules.CheckLicenseScannerConfiguration(""));
            Assert.True(FormsTestPlatform.LoggedExceptionFrom(nameof(UserRules.CheckLicenseScannerConfiguration)));

            SignedInUser.Set(7);
            Assert.Equal(LicenseScanResult.ScanModes.Basic, UserRules.LicenseScannerMode("subscription"));
            // Without the product the check has nothing to warn about, so an empty subscription
            // gives an empty message.
            Assert.Equal(string.Empty, UserRules.CheckLicenseScannerConfiguration(""));
        }
    }
}
