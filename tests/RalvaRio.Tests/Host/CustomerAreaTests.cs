/*
 * Runs the customer area on the device against the shared server: each test logs in as the manager
 * or a salesperson through As, gives commands, and reads the screen dumps by position. Index 0 is
 * the screen before any command and index k the screen after the k-th command, login and the extra
 * "answer OK" included. One ServerFixture serves the whole class, so customers and deals that one
 * test adds or edits stay on the server for the others. The quick-add test also calls the server's
 * API itself, to read a value no screen shows.
 */
using System;
using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The customer area from the start through the device against the server: prospects, the
    // search, adding and editing customers, internet leads, recently actioned and the details.
    public class CustomerAreaTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// xUnit creates this fixture once for the class and passes it to each test instance.
        /// </summary>
        readonly ServerFixture fixture;

        public CustomerAreaTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // "answer OK" closes an alert that the login may have left.
        static string[] As(string[] login, params string[] commands)
        {
            // Putting "answer OK" between login and commands adds one screen, which every index in
            // these tests includes.
            return login.Concat(new[] { "answer OK" }).Concat(commands).ToArray();
        }

        /// <summary>
        /// Newline as the screen dumps write it, used to require that lines follow each other
        /// directly.
        /// </summary>
        static readonly string N = Environment.NewLine;

        [Fact]
        public void ProspectsShowTheCustomerAndDealOfTheChosenStatusAndATapOpensTheDetails()
        {
            // Screen 8 is the prospects list after its first load, 9 follows the Sold pick, 10 the
            // 60-day range, 12 the wait after refresh, 13 the Active pick, and 15 the opened
            // details.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap PROSPECTS", "wait",
                "pick StatusPicker Sold", "pick TimeRangePicker 60 Days", "tap RefreshButton", "wait", "pick StatusPicker Active", "tap Maria Lopez", "wait"));

            // (A deal quick-added today by another test of the class lists among them.)
            Assert.Contains("- Alex Becker Active " + DateTime.Today.ToString("M/d/yyyy") + " Dana Morgan" + N, screens[8]);
            Assert.Contains("- Maria Lopez Active", screens[8]);
            // Appending the prompt makes the list's line the last line of screen 9. So picking
            // Sold clears the rows until refresh is tapped.
            Assert.Contains("ListView ProspectsList" + N + "> ", screens[9] + "> ");
            // Picking 60 days moves the From date back 60 days, shown here with leading zeros.
            Assert.Contains("FromPicker: " + DateTime.Today.AddDays(-60).ToString("MM/dd/yyyy"), screens[10]);
            Assert.Contains("- Chris Becker Sold " + DateTime.Today.AddDays(-30).ToString("M/d/yyyy") + " Sam Ortiz", screens[12]);
            Assert.Contains("- Maria Lopez Active", screens[13]);
            Assert.Contains("Page CustomerDetailsPage", screens[15]);
            Assert.Contains("LabelExt: Maria", screens[15]);
        }

        [Fact]
        public void SearchFindsByNameAndByPhoneFiltersByStatusPagesOnScrollAndSaysWhenNothingMatches()
        {
            // Screen 11 follows the name search and 14 the phone search. 17 follows the search
            // with no match, and 26 the wait after the filters are applied with both switches
            // toggled. 32 follows the search for the paged customers and 34 the wait after the
            // scroll.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait",
                "type SearchEntry Becker", "tap SearchButton", "wait", "type SearchEntry 555-201", "tap SearchButton", "wait",
                "type SearchEntry zzzz", "tap SearchButton", "wait",
                "type SearchEntry Becker", "tap SearchButton", "wait", "tap Filters", "wait", "toggle ActiveSwitch", "toggle InactiveSwitch", "tap ApplyFiltersButton", "wait",
                "tap Filters", "tap ClearFiltersButton", "tap CloseButton", "type SearchEntry Pager", "tap SearchButton", "wait", "scroll ResultsListView", "wait"));

            Assert.Contains("- Alex Becker (555) 201-3344" + N + "    - Chris Becker (555) 339-1200", screens[11]);
            // The typed digits match both numbers that start with 555 201, even though the stored
            // numbers are punctuated differently.
            Assert.Contains("- Alex Becker (555) 201-3344" + N + "    - Maria Lopez (555) 201-7788", screens[14]);
            Assert.Contains("Label: NO MATCHES FOUND. ADD NEW CUSTOMER.", screens[17]);
            Assert.Contains("ListView ResultsListView" + N + "    - Chris Becker (555) 339-1200" + N, screens[26]);
            Assert.DoesNotContain("Popup Page", screens[26]);
            // The first load lists 100 matching rows. Scrolling loads the next page, which brings
            // five more, to 105.
            Assert.Equal(100, screens[32].Split(N).Count(line => line.StartsWith("    - Customer")));
            Assert.Equal(105, screens[34].Split(N).Count(line => line.StartsWith("    - Customer")));
        }

        [Fact]
        public void AddingACustomerAsksForTheLastNameOnceThenSavesHimWithPhoneAndEmail()
        {
            // The search text fills the new customer's first name. Screen 14 is the save with no
            // last name, and 20 follows the save once phone and e-mail are typed.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Nina", "tap SearchButton", "wait",
                "tap Add Customer", "wait", "tap SaveButton", "answer OK", "type LastNameEntry Park", "type PhoneEntry (555) 777-1212",
                "type EmailEntry nina.park@example.com", "tap SaveButton", "wait", "type SearchEntry Nina Park", "tap SearchButton", "wait"));

            Assert.Contains("Page AddEditCustomerDetailsPage: Add Customer", screens[13]);
            Assert.Contains("Entry FirstNameEntry: \"Nina\"", screens[13]);
            Assert.Contains("Alert: Missing Information", screens[14]);
            Assert.Contains(" - Last Name", screens[14]);
            // Only the missing field is listed, since the first name was already filled in from
            // the search.
            Assert.DoesNotContain("First Name", screens[14]);
            Assert.Contains("Page SearchCustomerPage", screens[20]);
            Assert.Contains("- Nina Park (555) 777-1212", screens[23]);
        }

        [Fact]
        public void ASalespersonAddingAFoundCustomerNeedsAManagersPassword()
        {
            // The search found the customer, so a salesperson's Add Customer opens the override
            // popup at screen 13. The wrong password gives both the label and the alert at 17.
            // Only the password is retyped, so the user name is kept, and at 21 the add page is
            // open with the popup closed.
            var screens = fixture.RunShowing("Invalid credentials.", As(ServerFixture.Salesperson, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Alex Becker", "tap SearchButton", "wait",
                "tap Add Customer", "wait", "type UserNameEntry dmorgan", "type PasswordEntry wrong", "tap OverrideButton", "wait", "answer OK",
                "type PasswordEntry Riverside#1", "tap OverrideButton", "wait"));

            Assert.Contains("Popup Page ManagerOverridePage", screens[13]);
            Assert.Contains("Label ValidationLabel: Invalid credentials.", screens[17]);
            Assert.Contains("Alert: Application Exception" + N + "  Invalid credentials.", screens[17]);
            Assert.Contains("Page AddEditCustomerDetailsPage: Add Customer", screens[21]);
            Assert.DoesNotContain("Popup Page", screens[21]);
        }

        [Fact]
        public void InternetLeadsListTheNewLeadsWithCustomerAndVehicleAndATapOpensTheDetails()
        {
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap INTERNET LEADS", "wait", "tap Maria Lopez", "wait"));

            Assert.Contains("- Maria Lopez 2021 Norvik Ridgeback" + N + "    - Jordan Ames 2024 Aurex Trailmark", screens[8]);
            Assert.Contains("Page CustomerDetailsPage", screens[10]);
            Assert.Contains("LabelExt: Lopez", screens[10]);
        }

        [Fact]
        public void RecentlyActionedListsTheCustomersWhoseActivitiesTheEmployeeCompleted()
        {
            // Screen 8 shows the employee picker on the logged-in manager. Screen 10 is the 30-day
            // list, and 12 the list once the other employee is picked, without the manager's
            // customers.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap RECENTLY ACTIONED", "wait", "pick DatePicker Last 30 Days", "wait",
                "pick EmployeePicker Sam Ortiz", "wait", "tap Chris Becker", "wait"));

            Assert.Contains("EmployeePicker: Dana Morgan", screens[8]);
            Assert.Contains("- Alex Becker Sign Document", screens[10]);
            Assert.Contains("- Maria Lopez Phone Call", screens[10]);
            Assert.Contains("- Chris Becker Phone Call", screens[12]);
            Assert.DoesNotContain("Maria Lopez", screens[12]);
            Assert.Contains("Page CustomerDetailsPage", screens[14]);
            Assert.Contains("LabelExt: Chris", screens[14]);
        }

        [Fact]
        public void AlexBeckersDetailsShowHisContactsStatusDealTeamCobuyerTestDriveAndActivities()
        {
            // Screen 14 is the details after the second wait.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Alex Becker", "tap SearchButton", "wait",
                "tap Alex Becker", "wait", "wait"));

            var details = screens[14];
            Assert.Contains("LabelExt: (555) 201-3344", details);
            Assert.Contains("CustomerEmailButton: alex.becker@example.com", details);
            Assert.Contains("ExtendedSwitch InShowroomSwitch: off" + N + "  LabelExt: alex.becker@example.com", details);
            Assert.Contains("LabelExt: Active", details);
            Assert.Contains("Label: Work" + N + "  Button: (555) 790-4410", details);
            Assert.Contains("Label AddressLabel: 12 Elm Street Springfield, IL 62701", details);
            Assert.Contains("Label: Primary Vehicle of Interest" + N + "  Label PrimaryVehicleLabel: 2024 Aurex Trailmark", details);
            Assert.Contains("Label: SALES TEAM" + N + "  Label: Dana Morgan", details);
            Assert.Contains("StackLayout: Spouse Chris Becker", details);
            Assert.Contains("ListView TestDrivesList" + N + "    - Aurex 2024 Aurex Trailmark", details);
            Assert.Contains("Label: Sales Appointment", details);
        }

        [Fact]
        public void EditingJordanAmesSavesHisNewFirstNameAndPhoneAfterAskingOnceForTheFirstName()
        {
            // Emptying FirstNameEntry and saving at screen 17 lists only that field. Screen 22 is
            // the details after the valid save, and 27 the search row with the new name and phone.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Jordan Ames", "tap SearchButton", "wait",
                "tap Jordan Ames", "wait", "tap EditCustomerButton", "wait", "type FirstNameEntry", "tap SaveButton", "answer OK",
                "type FirstNameEntry Jordy", "type PhoneEntry (555) 600-1234", "tap SaveButton", "wait", "back", "wait",
                "type SearchEntry Ames", "tap SearchButton", "wait"));

            Assert.Contains("Page AddEditCustomerDetailsPage: Edit Customer", screens[15]);
            Assert.Contains("Alert: Missing Information", screens[17]);
            Assert.Contains(" - First Name", screens[17]);
            var details = screens[22];
            Assert.Contains("LabelExt: Jordy", details);
            Assert.Contains("Button: (555) 600-1234", details);
            Assert.Contains("ExtendedSwitch InShowroomSwitch: off" + N, details);
            Assert.Contains("- Jordy Ames (555) 600-1234", screens[27]);
        }

        [Fact]
        public void VehicleQuickAddSavesANewOpportunityAndItsVehicleThatTheDetailsShow()
        {
            // Screen 15 is the New Opportunity page, 17 follows the source pick, 18 the sub-source
            // pick, 20 the save, and 27 the wait after the found vehicle is tapped.
            var screens = fixture.Run(As(ServerFixture.Manager, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Chris Becker", "tap SearchButton", "wait",
                "tap Chris Becker", "wait", "tap AddOpptyButton", "wait", "pick uptypepicker Internet", "pick upsourcepicker Internet",
                "pick SubSourcePicker Dealer website", "tap SaveButton", "wait",
                "tap AddVehicleButton", "wait", "type SearchEntry R1002", "tap SearchButton", "wait", "tap R1002", "wait"));

            Assert.Contains("Page AddEditCustomerDetailsPage: New Opportunity", screens[15]);
            Assert.Contains("Label: Dana Morgan" + N + "  ExtendedPicker PositionPicker: Sales Manager choices:", screens[15]);
            // The sub-source picker stays enabled (the screen marks a disabled view "(disabled)") through the source's pick and its own.
            Assert.Contains("SubSourcePicker: (Sub-source) choices: Dealer website | Third-party listing" + N, screens[17]);
            Assert.Contains("SubSourcePicker: Dealer website choices: Dealer website | Third-party listing" + N, screens[18]);
            var details = screens[20];
            Assert.Contains("Page CustomerDetailsPage", details);
            // Under OPPORTUNITY come the new deal's status, then the two Internet picks for up
            // type and source.
            Assert.Contains("Label: OPPORTUNITY" + N + "  Label: Active" + N + "  Label: Internet" + N + "  Label: Internet", details);
            Assert.DoesNotContain("AddOpptyButton", details);
            // The new deal is his current one; his history keeps the sold deal, and the showroom switch is his deal's.
            Assert.Contains("Label: OPPORTUNITY HISTORY" + N + "  Label: " + DateTime.Today.AddDays(-30).ToString("M/d/yyyy") + N + "  Label: Sold", details);
            Assert.Contains("ExtendedSwitch InShowroomSwitch: off" + N, details);
            Assert.Contains("Label PrimaryVehicleLabel: 2024 Aurex Citylane", screens[27]);
            // No screen shows a deal's sub-source: the deal kept by the server holds Dealer website (21).
            using var server = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler { CookieContainer = new System.Net.CookieContainer() })
            {
                // The client has its own cookie container, so whatever the login below sets is
                // sent with the next request.
                BaseAddress = new Uri($"http://127.0.0.1:{fixture.Port}/alnovia/api/")
            };
            // EnsureSuccessStatusCode throws on a failed login, which stops the test before the
            // GET.
            server.PostAsync("Auth", new System.Net.Http.StringContent("{\"UserName\":\"dmorgan\",\"Password\":\"Riverside#1\"}", System.Text.Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            // The response is indexed by property name, so it must be a single JSON object rather
            // than an array.
            var deal = System.Text.Json.Nodes.JsonNode.Parse(server.GetStringAsync("Opportunities?customerId=5003").Result);
            Assert.Equal(21, (int)deal["SubSourceId"]);
        }

        [Fact]
        public void ASalespersonAddsHimselfToTheSalesTeamAndPutsTheCustomerInTheShowroom()
        {
            // Screen 13 shows the switch off and the Add Self button. 15 follows Add Self, and 17
            // the toggle. 21 is the details reopened after back, so both changes come from the
            // server.
            var screens = fixture.Run(As(ServerFixture.Salesperson, "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Alex Becker", "tap SearchButton", "wait",
                "tap Alex Becker", "wait", "tap AddSelfButton", "wait", "toggle InShowroomSwitch", "wait", "back", "wait", "tap Alex Becker", "wait"));

            Assert.Contains("ExtendedSwitch InShowroomSwitch: off", screens[13]);
            Assert.Contains("Button AddSelfButton: Add Self", screens[13]);
            Assert.Contains("Label: Sam Ortiz" + N + "  Label: Salesperson", screens[15]);
            Assert.Contains("ExtendedSwitch InShowroomSwitch: on", screens[17]);
            var reopened = screens[21];
            Assert.Contains("ExtendedSwitch InShowroomSwitch: on", reopened);
            Assert.Contains("Label: Sam Ortiz" + N + "  Label: Salesperson", reopened);
        }
    }
}
