/*
 * Exercises customer-area page models and the label extension against faked services: the
 * prospects list's status filter and date ranges, the customer form's missing-field text and
 * source pickers, and a transform chain that colours a status label. The constructor registers
 * fakes for the client, navigation and permission services, then clears the shared handler table
 * and installs fresh CurrentUser and AppEndpoint answers, so no handler from an earlier test
 * carries over. Each test builds its page model directly and asserts on its properties after
 * setting inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalvaRio.Core.Controls.LabelExts;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// The rules that the customer area's mends touch: the prospects' status and time range, the
    /// customer page's missing fields and sub-sources, and the header's coloured status label.
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class CustomerAreaRulesTests
    {
        public CustomerAreaRulesTests()
        {
            FormsTestPlatform.Init();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Register<IPermissionService>();
            ServiceFake.Handlers.Clear();
            // Handlers are keyed by member name; these give the page models a current user of
            // company 3 and a null endpoint answer.
            ServiceFake.Handlers["CurrentUser"] = args => new User { CurrentUserId = 7, CurrentCompanyId = 3, ImpersonatedCompany = new Company { Id = 3 } };
            ServiceFake.Handlers["AppEndpoint"] = args => null;
        }

        [Fact]
        public void TheProspectsStatusKeepsTheLoadedProspectsOfThatStatus()
        {
            var pageModel = new ProspectsPageModel();
            pageModel.DesklogEntries.Reset(new List<Prospects>
            {
                new Prospects { PersonId = 1, Status = "Active" },
                new Prospects { PersonId = 2, Status = "Sold" },
                new Prospects { PersonId = 3, Status = "Active" },
            });

            // Switching status re-filters the same three loaded prospects and keeps their load
            // order (1 then 3). A status none of them has yields an empty list, not the whole
            // list.
            pageModel.SelectedStatus = "Sold";
            Assert.Equal(new[] { 2 }, pageModel.FilteredEntries.Select(p => p.PersonId));
            pageModel.SelectedStatus = "Active";
            Assert.Equal(new[] { 1, 3 }, pageModel.FilteredEntries.Select(p => p.PersonId));
            pageModel.SelectedStatus = "Inactive";
            Assert.Empty(pageModel.FilteredEntries);
        }

        [Theory]
        [InlineData("7 Days", -7)]
        [InlineData("30 Days", -30)]
        [InlineData("60 Days", -60)]
        public void TheProspectsTimeRangeReachesBackFromToday(string range, int days)
        {
            var pageModel = new ProspectsPageModel { SelectedTimeRange = range };

            // Only the date parts are compared, so the time of day the page model stamps is
            // ignored; for example, "30 Days" starts thirty days before today and ends today.
            Assert.Equal(DateTime.Today.AddDays(days), pageModel.StartDate.Date);
            Assert.Equal(DateTime.Today, pageModel.EndDate.Date);
        }

        [Fact]
        public void TheProspectsMonthRangesAreThisMonthSoFarAndThePreviousWholeMonth()
        {
            var monthStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var pageModel = new ProspectsPageModel { SelectedTimeRange = "MTD" };
            Assert.Equal(monthStart, pageModel.StartDate.Date);
            Assert.Equal(DateTime.Today, pageModel.EndDate.Date);

            pageModel.SelectedTimeRange = "Prv Mth";
            Assert.Equal(monthStart.AddMonths(-1), pageModel.StartDate.Date);
            // The previous month runs from its first day to the day before this month's first, so
            // its end is that month's last day whatever its length.
            Assert.Equal(monthStart.AddDays(-1), pageModel.EndDate.Date);
        }

        [Fact]
        public void TheCustomerPageNamesEachMissingNameAndStartsWithAPhoneAndEmailToFill()
        {
            var pageModel = new AddEditCustomerDetailsPageModel();
            pageModel.Init(new Prospect { Customer = new ALNOVIACustomer { id = 42 } });

            // Missing names are listed one per line as " - Name\n". Filling the first name drops
            // its line, and filling both leaves an empty string, not null. Init also seeds one
            // blank phone and one blank e-mail entry.
            Assert.Equal(" - First Name\n - Last Name\n", pageModel.MissingFields);
            Assert.Single(pageModel.Customer.Phones);
            Assert.Single(pageModel.Customer.EmailAddresses);
            pageModel.Customer.FirstName = "Ann";
            Assert.Equal(" - Last Name\n", pageModel.MissingFields);
            pageModel.Customer.LastName = "Lee";
            Assert.Equal("", pageModel.MissingFields);
        }

        [Fact]
        public void AChosenSourceOffersItsSubSourcesAndClearsTheEarlierChoice()
        {
            var pageModel = new AddEditCustomerDetailsPageModel();
            var internet = new Source { Id = 2, Name = "Internet", SubSources = new List<SubSource> { new SubSource { id = 21, Name = "Dealer website" } } };

            pageModel.SelectedUpSource = internet;
            Assert.True(pageModel.SubSourcesVisible);
            Assert.Equal(new[] { "Dealer website" }, pageModel.SubSources.Select(s => s.DisplayText));
            pageModel.SelectedSubSource = pageModel.SubSources[0];

            // A source without sub-sources (SubSources left null here) hides the picker, empties
            // its list and clears the sub-source chosen under the earlier source.
            pageModel.SelectedUpSource = new Source { Id = 1, Name = "Walk-in" };
            Assert.False(pageModel.SubSourcesVisible);
            Assert.Empty(pageModel.SubSources);
            Assert.Null(pageModel.SelectedSubSource);
        }

        [Theory]
        [InlineData("NEW", "Red")]
        [InlineData("Active", "ForestGreen")]
        public void AColourChainColoursTheLabelWhileItShowsTheValue(string status, string colour)
        {
            // The chain turns the status into a bool (true for "NEW"). It then maps true to Red
            // and, through the negated transform, false to ForestGreen, while the Text binding
            // still shows the raw status.
            var binding = new LabelExtBinding { PropertyName = "Text", Path = "OpportunityStatus", TransformerKey = "StringToBool" };
            binding.Transforms.Add(new LabelExtTransform { TransformerKey = "StringToBool", TransformerParameter = "NEW" });
            binding.Transforms.Add(new LabelExtTransform { TransformerKey = "BoolToColor", TransformerParameter = "Red" });
            binding.Transforms.Add(new LabelExtTransform { TransformerKey = "BoolToColor", TransformerParameter = "ForestGreen", IsNegated = true });
            var label = new LabelExt();
            label.Bindings.Add(binding);

            label.BindingContext = new ALNOVIACustomer { OpportunityStatus = status };

            Assert.Equal(status, label.Text);
            // The colour name is parsed with the Forms ColorTypeConverter so that the row's string
            // compares as a Color.
            Assert.Equal((Color)new ColorTypeConverter().ConvertFromInvariantString(colour), label.TextColor);
        }
    }
}
