/*
 * Drives the app end to end through ServerFixture: each test builds a list of device commands,
 * usually a login prefix plus shared steps such as the customer search and the way to the quote.
 * Run returns the printed screens, which After and Waited pick out by the command text they start
 * with. The class fixture gives every test the same server, so what one run saves, like a
 * submitted quote version, is what a later run or a direct API call reads back. Some tests sign in
 * to the API with their own HttpClient and cookie container, to check stored data or to act as a
 * second user while the app runs.
 */
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The user's jobs through the device's stand-in against one server for the class: the quote and its
    // negotiation, the credit app disposition, the company and activity worksheets and the service equity leads.
    public class DealTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Given by xUnit once for the class and shared by all its tests.
        /// </summary>
        readonly ServerFixture fixture;

        public DealTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // From the home page to Alex Becker's details.
        static readonly string[] AlexBecker =
        {
            "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait",
        };

        // From his details to the quote step of his journey.
        static readonly string[] Quote = { "tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait", "tap Quote", "wait", "wait" };

        /// <summary>
        /// Prefixes the manager's login and the customer search, so the commands start on the
        /// customer's details.
        /// </summary>
        string[] RunAsManager(params string[] commands)
        {
            return fixture.Run(ServerFixture.Manager.Concat(AlexBecker).Concat(commands).ToArray());
        }

        /// <summary>
        /// Last match, so with a repeated command such as a second "tap SubmitButton" it picks the
        /// final one; tests that want the first use Array.FindIndex instead.
        /// </summary>
        static string After(string[] screens, string command)
        {
            return screens.Last(screen => screen.StartsWith(command));
        }

        // The screen that the wait after the command printed.
        static string Waited(string[] screens, string command)
        {
            // The screen right after the command's, which for a command followed by "wait" is what
            // that wait printed.
            return screens[Array.FindLastIndex(screens, screen => screen.StartsWith(command)) + 1];
        }

        [Fact]
        public async System.Threading.Tasks.Task TheQuotesPaymentsFollowTheDownPaymentAndTermAndAnAcceptedQuoteIsAVersionInItsHistoryWhosePaymentTheSalespersonAccepts()
        {
            // Raises the cash down to 2500, edits grid row 1 to a 36-month term and saves, submits
            // the offer, then opens the quote history.
            var screens = RunAsManager(Quote.Concat(new[]
            {
                "type CashDown1Entry 2500", "wait",
                "tap Edit 1", "wait", "type TermEntry 36", "tap SaveButton", "wait",
                "tap SubmitOfferButton", "wait", "tap QuoteHistoryButton", "wait",
            }).ToArray());

            // The first quote screen with grid cells is the quote as loaded, before any of the
            // edits.
            var quote = screens.First(screen => screen.Contains("Page NorsaLinNewPage") && screen.Contains("QuoteCell"));
            Assert.Contains("2024 Aurex Trailmark EX AWD", quote);
            // A cell reads term, cash down and payment: 48 months with 1000 down at 889.30.
            Assert.Contains("QuoteCell: 48 1000 889.30", quote);
            // 2,500 down instead of 1,000 lowers the first column's payments; 36 months raise the first row's.
            Assert.Contains("QuoteCell: 48 2500 855.50", After(screens, "type CashDown1Entry"));
            // From 889.30 the extra 1500 down took 33.80 off, giving 855.50; the shorter term then
            // raises the payment to 1119.16.
            Assert.Contains("QuoteCell: 36 2500 1119.16", After(screens, "tap SaveButton"));
            // Saving and submitting each add a version, so the history holds #1 and #2.
            var history = After(screens, "tap QuoteHistoryButton");
            Assert.Contains("Popup Page QuoteHistoryPage", history);
            Assert.Contains("#2 ", history);
            Assert.Contains("#1 ", history);

            // Sam Ortiz, who may not save a quote, accepts the submitted version's payment, and the page closes.
            var accepted = fixture.Run(ServerFixture.Salesperson.Concat(AlexBecker).Concat(Quote).Concat(new[] { "tap SubmitOfferButton", "wait" }).ToArray());
            // The grid shows 36 months at 2500 down, the version the manager's run submitted, so
            // this second run reads what the first saved on the shared server.
            var offer = accepted.Last(screen => screen.Contains("Page NorsaLinNewPage"));
            Assert.Contains("QuoteCell: 36 2500 1119.16", offer);
            // For this user the submit button accepts the offer instead of making one.
            Assert.Contains("Button SubmitOfferButton: Accept Offer", offer);
            Assert.Contains("Page CustomerJourneyPage", Waited(accepted, "tap SubmitOfferButton"));
            // The cookie container carries the session that the Auth post sets into the GET that
            // follows.
            using var handler = new System.Net.Http.HttpClientHandler { CookieContainer = new CookieContainer() };
            using var manager = new System.Net.Http.HttpClient(handler) { BaseAddress = new Uri($"http://127.0.0.1:{fixture.Port}/alnovia/api/") };
            (await manager.PostAsync("Auth", new System.Net.Http.StringContent("{\"UserName\":\"dmorgan\",\"Password\":\"Riverside#1\"}", System.Text.Encoding.UTF8, "application/json"))).EnsureSuccessStatusCode();
            var saved = System.Text.Json.Nodes.JsonNode.Parse(await manager.GetStringAsync("QuoteCalculatorV7?OpportunityId=7001"));
            Assert.Equal(102, (int)saved["AcceptedBy"]);
            // The accepted payment must be the grid cell that the saved quote has selected.
            Assert.Equal((int)saved["SelectedGridCell"]["Id"], (int)saved["AcceptedPaymentId"]);
        }

        [Fact]
        public void APaymentTypeTabRecalculatesTheQuoteAsThatTypeAndACashQuoteWithoutAGridStillRecalculates()
        {
            // Another customer's quote, reached by the same steps after the search.
            var screens = fixture.Run(ServerFixture.Manager.Concat(new[]
            {
                "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Ames", "tap SearchButton", "wait", "tap Jordan Ames", "wait",
            }).Concat(Quote).Concat(new[] { "tap Lease", "wait", "tap Cash", "wait", "type PriceEntry 36000", "wait", "tap Loan", "wait" }).ToArray());

            // The loan quote as loaded: 48 months, nothing down, 986.16.
            Assert.Contains("QuoteCell: 48 0 986.16", After(screens, "tap Quote"));
            // A lease asks for the annual mileage and its payments are lower.
            var lease = After(screens, "tap Lease");
            Assert.Contains("Picker AnnualMileagePicker: 12000 choices: 10000 | 12000 | 15000", lease);
            Assert.Contains("QuoteCell: 48 0 596.45", lease);
            // Cash has no payment grid; a price typed then still recalculates without an error, and the loan's grid comes back.
            Assert.DoesNotContain("QuoteCell", After(screens, "type PriceEntry"));
            Assert.Contains("QuoteCell: 48 0 986.16", After(screens, "tap Loan"));
        }

        [Fact]
        public async System.Threading.Tasks.Task ANegotiationMessageJoinsTheDealsChatAndTheSalespersonsAnswerComesBackOnThePoll()
        {
            // Sam Ortiz, on his own device, answers once Dana Morgan's message has reached the server; her chat polls every 15 s.
            var answer = System.Threading.Tasks.Task.Run(async () =>
            {
                // A separate cookie container keeps this user's session apart from the app's.
                using var handler = new System.Net.Http.HttpClientHandler { CookieContainer = new CookieContainer() };
                using var salesperson = new System.Net.Http.HttpClient(handler) { BaseAddress = new Uri($"http://127.0.0.1:{fixture.Port}/alnovia/api/") };
                static System.Net.Http.StringContent Body(string json) => new System.Net.Http.StringContent(json, System.Text.Encoding.UTF8, "application/json");
                (await salesperson.PostAsync("Auth", Body("{\"UserName\":\"sortiz\",\"Password\":\"Showroom#2\"}"))).EnsureSuccessStatusCode();
                // Up to 240 checks 500 ms apart, about two minutes, for the app's message to reach
                // the server.
                for (var tries = 0; tries < 240; tries++)
                {
                    if ((await salesperson.GetStringAsync("QuoteNegotiationMessages?quoteNegotiationId=1")).Contains("Can we do 5.5% on 72?"))
                    {
                        (await salesperson.PostAsync("QuoteNegotiationMessages", Body("{\"id\":0,\"Id\":0,\"QuoteNegotiationId\":1,\"Message\":\"Yes, 5.5% on 72 works.\",\"IsUserEntered\":true}"))).EnsureSuccessStatusCode();
                        // Answers once only, then leaves the loop.
                        return;
                    }
                    await System.Threading.Tasks.Task.Delay(500);
                }
            });
            // Twenty waits after sending keep the app on the chat long enough for a poll after the
            // answer is posted.
            var screens = RunAsManager(Quote.Concat(new[] { "tap ChatButton", "wait", "type OutGoingEntry Can we do 5.5% on 72?", "tap SendButton", "wait" })
                .Concat(Enumerable.Repeat("wait", 20)).ToArray());
            // Awaiting brings any failure of the second user's task, such as a refused post, into
            // this test.
            await answer;

            // The chat opens with an earlier message already on the server.
            Assert.Contains("Customer wants to stay under $650 a month.", After(screens, "tap ChatButton"));
            var chat = After(screens, "tap SendButton");
            Assert.Contains("Popup Page ChatPage", chat);
            Assert.Contains("- Can we do 5.5% on 72?", chat);
            // Right after sending, only the manager's message is there.
            Assert.DoesNotContain("Yes, 5.5% on 72 works.", chat);
            // The last wait's screen, after the polls, holds the answer.
            Assert.Contains("- Yes, 5.5% on 72 works.", After(screens, "wait"));
        }

        [Fact]
        public void AJointSoftPullWithTheCoBuyerOpensTheBureausReportOnceTheBirthdatesAreGiven()
        {
            var screens = RunAsManager("tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait", "tap Credit Score", "wait", "wait",
                // The fields left empty, from the top: the applicant's middle name, address line 2, SSN, licence and phone, the co-buyer's middle name, address line 2 and SSN.
                "pick InquiryTypePicker Joint", "type \"\" J", "type \"\" Apt 4", "type \"\" 123-45-6789", "type \"\" B1234567", "type \"\" 5555550101",
                "type \"\" R", "type \"\" Unit 1", "type \"\" 987654321",
                "toggle AgencyTuSwitch", "tap SubmitButton", "wait",
                "pick ApplicantDOBPicker 04/02/1985", "pick CoApplicantDOBPicker 09/30/1987", "tap SubmitButton", "wait");

            // After a joint inquiry is chosen, the form comes filled with the applicant's known
            // details, such as the first name.
            var form = After(screens, "pick InquiryTypePicker");
            Assert.Contains("Label PageTitle: Credit Score - Credit Bureau Connection", form);
            Assert.Contains("Label: First" + Environment.NewLine + "  ExtendedEntry: \"Chris\"", form);
            // The first submit, without birthdates, is refused and marks the birthdate as
            // required.
            Assert.Contains("Label: Birthdate [Must be 18 or older]", screens[Array.FindIndex(screens, screen => screen.StartsWith("tap SubmitButton")) + 1]);
            // The last submit, with both birthdates picked, gives the report as a file link opened
            // in the browser.
            var report = After(screens, "tap SubmitButton");
            Assert.DoesNotContain("[Must be 18 or older]", report);
            Assert.Contains($"Other app Browser: http://127.0.0.1:{fixture.Port}/alnovia/api/Files/GetFileByToken/", report);
        }

        [Fact]
        public void ChrisBeckersAnswersRankAndPriceThePlansAndTheAddedPlanIsFinancedInTheSavedQuote()
        {
            var screens = fixture.Run(ServerFixture.Manager.Concat(new[]
            {
                "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait", "tap Chris Becker", "wait",
                "tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait", "tap Quote", "wait", "wait", "tap SubmitOfferButton", "wait",
                "tap ChangePlansButton", "wait", "pick PromptPicker Over 20,000", "tap ContinueButton", "wait", "pick PromptPicker No", "tap ContinueButton", "wait",
                "tap MoreInfoButton", "wait", "back", "tap AddButton", "tap TogglePaymentGridButton", "tap RecalculateButton", "wait", "tap AddPlansButton", "wait",
            }).ToArray());

            // With no plan chosen yet the button reads ADD PLANS; once a plan is added it reads
            // CHANGE PLANS.
            Assert.Contains("Button ChangePlansButton: ADD PLANS", After(screens, "tap SubmitOfferButton"));
            Assert.Contains("Label: How many miles do you drive a year?", After(screens, "tap ChangePlansButton"));
            // Over 20,000 miles a year, not kept past the warranty: tire and wheel ranks first, the service contract last and dearer.
            var plans = Waited(screens, "tap ContinueButton");
            Assert.Contains("Page ProtectionPlansProductsPage", plans);
            // Order on the page is checked by each product's first position in the screen text.
            Assert.True(plans.IndexOf("Tire & Wheel") < plans.IndexOf("GAP Protection") && plans.IndexOf("GAP Protection") < plans.IndexOf("Vehicle Service Contract"));
            Assert.Contains("16.50 / mo", plans);
            Assert.Contains("43.75 / mo", plans);
            // More info opens the product's sales page in a popup, which the following back
            // closes.
            var info = After(screens, "tap MoreInfoButton");
            Assert.Contains("Popup Page WebViewPopupPage: AddOn - More Info", info);
            Assert.Contains($"http://127.0.0.1:{fixture.Port}/alnovia/api/Darwin/GetSalesTool/", info);
            Assert.Contains("Button AddButton: REMOVE PLAN", After(screens, "tap AddButton"));
            var grid = After(screens, "tap TogglePaymentGridButton");
            // Before Recalculate the grid shows 622.90; recalculating with the plan added gives
            // 641.47, 18.57 more a month.
            Assert.Contains("QuoteCell: 48 0 622.90", grid);
            // Every term row of the grid can be edited before any Recalculate.
            Assert.Contains("Button EditGrid2Button: Edit 2", grid);
            Assert.Contains("QuoteCell: 48 0 641.47", Waited(screens, "tap RecalculateButton"));
            // Add Plans returns to the quote, carrying the recalculated payment.
            var quote = Waited(screens, "tap AddPlansButton");
            Assert.Contains("Page NorsaLinNewPage", quote);
            Assert.Contains("QuoteCell: 48 0 641.47", quote);
            Assert.Contains("Button ChangePlansButton: CHANGE PLANS", quote);
        }

        /// <summary>
        /// Logs in directly rather than with a fixture prefix; "answer CANCEL" closes what the
        /// login leaves on screen.
        /// </summary>
        [Fact]
        public void WithDarwinInHisCompanyChangePlansSavesTheQuoteAndOpensTheDealsDashboardInTheBrowser()
        {
            // Casey Lund manages Riverside Motors North, whose products hold "darwin" and not "DarwinPlanSel".
            var screens = fixture.Run(new[]
            {
                "type UserNameEntry clund", "type PasswordEntry Lakeside#8", "tap LoginButton", "answer CANCEL",
                "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Reed", "tap SearchButton", "wait", "tap Taylor Reed", "wait",
                "tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait", "tap Quote", "wait", "wait", "tap SubmitOfferButton", "wait",
                "tap ChangePlansButton", "wait", "back", "wait", "tap QuoteHistoryButton", "wait",
            });

            // Already CHANGE PLANS before any plan is added here, unlike the manager's customer in
            // the previous test.
            Assert.Contains("Button ChangePlansButton: CHANGE PLANS", After(screens, "tap SubmitOfferButton"));
            // Change plans sends the deal to the dashboard in the browser instead of the plans
            // pages.
            Assert.Contains($"Other app Browser: http://127.0.0.1:{fixture.Port}/darwin/dashboard/7006", Waited(screens, "tap ChangePlansButton"));
            // The offer and the save before the dashboard: two versions.
            var history = After(screens, "tap QuoteHistoryButton");
            Assert.Contains("#2 ", history);
            Assert.Contains("#1 ", history);
        }

        [Fact]
        public void TheCreditAppDispositionListsTheLendersDecisionsAndOpensOne()
        {
            // Opens the disposition list from the journey's menu, then one lender's decision.
            var screens = RunAsManager("tap NavButton", "wait", "tap Credit App Disposition", "wait", "tap Aurex Financial", "wait");

            var list = After(screens, "tap Credit App Disposition");
            // The approved and the conditioned lenders are listed; the third lender is not.
            Assert.Contains("- Aurex Financial Approved 2024 Aurex Trailmark 60 35880", list);
            Assert.Contains("- Riverside Credit Union Conditioned", list);
            Assert.DoesNotContain("Prairie State Bank", list);
            var decision = After(screens, "tap Aurex Financial");
            // Tapping a lender opens its results page, with tier and conditions.
            Assert.Contains("Page CreditApplicationResultsPage", decision);
            Assert.Contains("Label: Tier 1", decision);
            Assert.Contains("Approved as submitted; proof of income required.", decision);
        }

        [Fact]
        public void ACompanyWorksheetOpensPrintsInTheBrowserAndGoesIntoAnEmail()
        {
            var screens = RunAsManager("tap NavButton", "wait", "tap View Worksheets", "wait", "tap Customer Summary", "wait",
                "tap PrintButton", "wait", "back", "tap EmailButton", "wait", "type RichTextEditor <p>Your customer summary.</p>", "tap SaveButton", "wait",
                "type SubjectEntry Your customer summary", "tap AttachmentsButton", "tap CloseButton", "tap SendButton", "wait",
                "menu", "tap EMAIL", "wait", "tap SentButton");

            Assert.Contains("- Customer Summary", After(screens, "tap View Worksheets"));
            Assert.Contains("ExtendedWebView WorksheetWebView: HtmlWebViewSource", After(screens, "tap Customer Summary"));
            // Captures the print link, with its token, from the Browser line.
            var print = System.Text.RegularExpressions.Regex.Match(After(screens, "tap PrintButton"), $"Other app Browser: (http://127.0.0.1:{fixture.Port}/alnovia/api/CompanyWorksheets\\?token=\\S+)");
            // The screen itself is the failure message when no link was found.
            Assert.True(print.Success, After(screens, "tap PrintButton"));
            // The worksheet's page as the web view gives it, which a browser opens by its token without a session.
            using var browser = new System.Net.Http.HttpClient();
            // .Result because the test is synchronous; the plain client holds no cookies, so the
            // token alone must open the page.
            var page = browser.GetStringAsync(print.Groups[1].Value).Result;
            Assert.Contains("<h1>Customer Summary</h1>", page);
            // The page carries window.print(), so opening it prints.
            Assert.Contains("window.print()", page);
            Assert.Contains("Page EmailEditorPage: Email Message", After(screens, "tap EmailButton"));
            // The worksheet is the e-mail's single attachment.
            Assert.Contains("Button AttachmentsButton: ATTACHMENTS (1)", After(screens, "tap EmailButton"));
            // The saved e-mail opens the send page, addressed to the customer, with the worksheet attached; sent, it is listed.
            Assert.Contains("Entry ToEntry: \"alex.becker@example.com\"", After(screens, "tap SaveButton"));
            // The attachments list names the worksheet.
            Assert.Contains("Label: Worksheet: Customer Summary", After(screens, "tap AttachmentsButton"));
            // Once sent, the app returns to the worksheet page.
            Assert.Contains("Page QuoteWorksheetPage", After(screens, "tap SendButton"));
            // The mailbox's sent list holds the subject.
            Assert.Contains("- Your customer summary", After(screens, "tap SentButton"));
        }

        [Fact]
        public void TheFullCreditApplicationAsksForItsRequiredFieldsThenCompletesTheJourneysStepAndAwaitsTheLenders()
        {
            // Types only the SSN first and submits, then fills the three fields the refusal named
            // and submits again.
            var screens = fixture.Run(ServerFixture.Manager.Concat(new[]
            {
                "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Lopez", "tap SearchButton", "wait", "tap Maria Lopez", "wait",
                "tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait", "tap Credit Application", "wait",
                "type SSN 123-45-6789", "tap Submit", "wait", "type DateOfBirth 04/12/1988", "type MonthlyIncome 5200", "type Housing Rent", "tap Submit", "wait",
                "back", "wait", "back", "wait", "tap NavButton", "wait", "tap Credit App Disposition", "wait",
            }).ToArray());

            // The journey button's status label follows on the next, indented line.
            var step = "Button Credit: Credit Application" + Environment.NewLine + "  Label: ";
            Assert.Contains(step + "Not started", Waited(screens, "tap CustomerDetailsMenuItem"));
            // The CRM's form, filled with the customer, in the web view.
            var form = Waited(screens, "tap Credit Application");
            Assert.Contains("Page CreditApplicationFullPage", form);
            Assert.Contains("Input FirstName: \"Maria\"", form);
            Assert.Contains("Input Street: \"40 Oak Lane\"", form);
            // The first Submit, with only the SSN, is refused, naming each missing field and
            // keeping the typed SSN.
            var refused = screens[Array.FindIndex(screens, screen => screen.StartsWith("tap Submit")) + 1];
            Assert.Contains("Required: Date of birth, Monthly income, Housing.", refused);
            Assert.Contains("Input SSN: \"123-45-6789\"", refused);
            Assert.Contains("Select Housing: Rent choices:", After(screens, "type Housing Rent"));
            // The second submit succeeds.
            Assert.Contains("The credit application was submitted to the lenders.", Waited(screens, "tap Submit"));
            // Back on the journey, whose status counts the deal's credit application.
            Assert.Contains(step + "Complete", screens[Array.FindIndex(screens, screen => screen.StartsWith("back")) + 1]);
            // With no lender decision yet, the disposition shows the waiting message.
            Assert.Contains("Label: Our Finance Team is Finding the Best Lender.", Waited(screens, "tap Credit App Disposition"));
        }

        [Fact]
        public void ACompletedSigningActivityOpensItsWorksheet()
        {
            // The cell is named by its full text, with yesterday's date as MM/dd/yyyy, so the
            // command matches whatever day the tests run.
            var signed = $"tap Sign Document {DateTime.Today.AddDays(-1):MM/dd/yyyy} 4:10 PM Dana Morgan Comments";
            var screens = RunAsManager("tap PreviousActivitiesButton", "wait", signed, "wait");

            var page = After(screens, "wait");
            // A completed signing activity opens its worksheet in a web view rather than a signing
            // session.
            Assert.Contains("Page WebViewPage: Docusign", page);
            Assert.Contains($"ExtendedWebView WebView: http://127.0.0.1:{fixture.Port}/worksheets/activity/9013", page);
        }

        // From the customer's details: an envelope made from the Four Square template, named, and its signing started.
        static string[] StartedEnvelope(string name)
        {
            // Create, toggle the unchecked template, create, name, create, then START and
            // StartButton to begin signing.
            return new[] { "tap NavButton", "wait", "tap CustomerDetailsMenuItem", "wait", "tap Documents", "wait", "tap CreateButton", "wait", "toggle unchecked",
                "tap CreateButton", "wait", "type NameEntry " + name, "tap CreateButton", "wait", "tap START", "wait", "tap StartButton", "wait" };
        }

        // Signed by the customer and left, the envelope's customer stays the journey's: Finish's Sign opens the envelopes.
        [Fact]
        public void AnEnvelopeMadeFromTheTemplateAndNamedOpensItsSigningAddressAndOnceSignedTheNextSigners()
        {
            // Signs for the customer with Finish, continues to the next signer's start, backs out
            // twice and signs again from the journey's Finish.
            var screens = RunAsManager(StartedEnvelope("Becker purchase").Concat(new[] { "tap Finish", "wait", "tap CONTINUE", "wait", "tap StartButton", "wait",
                "back", "wait", "back", "wait", "tap Finish", "wait", "tap SignButton", "wait" }).ToArray());

            Assert.Contains("Label: Four Square", After(screens, "toggle unchecked"));
            Assert.Contains("Popup Page EnvelopesNamePage", After(screens, "type NameEntry"));
            // The last Create, after naming, shows the new envelope with its template and no
            // payment menu.
            var created = After(screens, "tap CreateButton");
            Assert.Contains("Becker purchase New", created);
            Assert.Contains("Label: Four Square", created);
            Assert.DoesNotContain("Payment Menu", created);
            // Before START, the charge that starting makes, for an envelope of one document.
            Assert.Contains("You have only selected 1 document for this envelope. Please note that your dealership will be still be charged $4.95"
                + " for this envelope. By touching start, you agree to this payment on behalf of your dealership.", Waited(screens, "tap START"));
            // The first StartButton opens the customer's signing address.
            var signing = screens.First(screen => screen.StartsWith("tap StartButton"));
            Assert.Contains("Page WebViewPage: Docusign", signing);
            Assert.Contains($"ExtendedWebView WebView: http://127.0.0.1:{fixture.Port}/esign/", signing);
            Assert.Contains("?signer=Alex%20Becker", signing);
            // The signing page's Finish signs for the customer and returns to the app: the envelope awaits the next signer.
            var signed = screens[Array.FindIndex(screens, screen => screen.StartsWith("tap Finish")) + 1];
            // The screen after the first Finish, the one on the signing page.
            Assert.Contains("Becker purchase Awaiting", signed);
            Assert.Contains("Label: Dana Morgan", signed);
            // The last StartButton opens the second signer's address.
            var next = After(screens, "tap StartButton");
            Assert.Contains("Page WebViewPage: Docusign", next);
            Assert.Contains("/2?signer=Dana%20Morgan", next);
            var envelopes = Waited(screens, "tap SignButton");
            Assert.Contains("Page EnvelopesPage", envelopes);
            Assert.Contains("Becker purchase Awaiting", envelopes);
        }

        // Customer001 Pager has no e-mail address, so the signing service refuses to start: the app shows its message.
        [Fact]
        public void AnEnvelopeThatTheSigningServiceRefusesShowsItsErrorInTheAppsMessage()
        {
            // The expected message is handed to RunShowing as well, and checked on the screen that
            // StartButton's wait printed.
            var screens = fixture.RunShowing("An error occurred while trying to start the signing session. The customer has no e-mail address to sign with.", ServerFixture.Manager.Concat(new[] {
                "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Pager", "tap SearchButton", "wait", "tap Customer001 Pager", "wait" })
                .Concat(StartedEnvelope("Pager purchase")).ToArray());

            Assert.Contains("An error occurred while trying to start the signing session. The customer has no e-mail address to sign with.", Waited(screens, "tap StartButton"));
        }

        [Fact]
        public void ServiceEquityListsTheRangesLeadsAndQuotesOneIntoItsWorksheet()
        {
            // Picks a date a week back and refreshes, then quotes one lead into the worksheet and
            // switches its payment type to a lease.
            var screens = fixture.Run(ServerFixture.Manager.Concat(new[]
            {
                "menu", "tap SERVICE EQUITY", "wait", $"pick DatePicker {DateTime.Today.AddDays(-7):MM/dd/yyyy}", "tap RefreshButton", "wait",
                "tap Worksheet", "wait", "pick PaymentTypePicker Fixed End Lease", "wait", "tap ViewWorksheetButton", "wait",
            }).ToArray());

            // Before Refresh the list is empty.
            Assert.Contains("There are no service equity leads.", After(screens, "tap SERVICE EQUITY"));
            var leads = After(screens, "tap RefreshButton");
            Assert.Contains("- Chris Becker", leads);
            Assert.Contains("- Jordan Ames", leads);
            // One customer is left out of the refreshed list.
            Assert.DoesNotContain("Maria Lopez", leads);
            var options = After(screens, "tap Worksheet");
            // The loan options show one bank and an 84-month term; switching to the lease changes
            // both.
            Assert.Contains("Picker BankPicker: Riverside Credit Union", options);
            Assert.Contains("Label: 84MO", options);
            var lease = Waited(screens, "pick PaymentTypePicker");
            Assert.Contains("Picker BankPicker: Aurex Financial", lease);
            Assert.Contains("Label: 39MO", lease);
            // Viewing opens the service equity worksheets.
            Assert.Contains("Page QuoteWorksheetPage: Service Equity Worksheets", After(screens, "tap ViewWorksheetButton"));
        }
    }
}
