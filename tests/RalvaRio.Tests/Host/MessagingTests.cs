/*
 * Drives the app through a series of commands, with the class's one ServerFixture serving every
 * test, and checks the text of the screens that fixture.Run returns, one per step, picked out by
 * index. AsManager logs in, drops the fingerprint prompt's screen, and then runs each test's own
 * commands, so each test reads its screens at fixed positions. Some tests go past the screens:
 * they fetch the URLs the app hands to a browser or loads in a web view, or they log in to the
 * server's API directly, to check what the server actually serves or stored.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // Sending e-mail, the e-mail inbox, texting, the desk-log statistics, the manager dashboard and the reports,
    // through the device's stand-in against one server's stand-in.
    public class MessagingTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// Comes from xUnit's class fixture, so all tests in this class share one server and its
        /// data; a test that changes data, such as marking a message processed or sending one, can
        /// affect later tests that read the same lists.
        /// </summary>
        readonly ServerFixture fixture;

        public MessagingTests(ServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // Logged in as the manager, declining the offer of a fingerprint login (the device has a sensor) and that answer's
        // screen left out, so [4] is the home page and [5] the first command's.
        string[] AsManager(params string[] commands)
        {
            // The extra "answer CANCEL" follows straight after the manager's login commands, so it
            // answers the fingerprint offer before the test's first command runs.
            var screens = fixture.Run(ServerFixture.Manager.Append("answer CANCEL").Concat(commands).ToArray()).ToList();
            // Index Manager.Length + 1 is the screen that followed the "answer CANCEL" command.
            // Removing it shifts each later screen down by one, so the k-th command passed in
            // (counting from 0) has its screen at 5 + k.
            screens.RemoveAt(ServerFixture.Manager.Length + 1);
            return screens.ToArray();
        }

        [Fact]
        public void ReportsListByCategoryTakeAndGiveAFavouriteAndOpenAReportWithItsToolbar()
        {
            // With the shift from AsManager, "menu" is [5] and the first "wait" is [7]. Each tap's
            // result is read from the screen of the "wait" after it, so the favourite toggles land
            // at [9] and [11], the report at [13], and the Export, Print and browser screens at
            // [15], [18] and [21].
            var screens = AsManager("menu", "tap REPORTS", "wait", "tap Favorite Daily Sales Summary", "wait", "tap Favorite Daily Sales Summary", "wait",
                "tap Daily Sales Summary", "wait", "tap Export", "wait", "back", "tap Print", "wait", "back", "tap OpenCurrentUrlInBrowser", "wait");

            var list = screens[7];
            Assert.Contains("Page ReportsPage", list);
            Assert.Contains("Label: Favorites" + Environment.NewLine + "  Button: Daily Sales Summary" + Environment.NewLine
                + "  Button Favorite Daily Sales Summary: Favorite: True", list);
            Assert.Contains("Label: Internet Leads" + Environment.NewLine + "  Button: Lead Response Time" + Environment.NewLine
                + "  Button Favorite Lead Response Time: Favorite: False", list);
            // The favourite taken from the Favorites group, its report no longer one, then the first report given back as one.
            Assert.Contains("Label: Favorites" + Environment.NewLine + "  Label: Sales", screens[9]);
            Assert.Contains("Button Favorite Daily Sales Summary: Favorite: False", screens[9]);
            Assert.Contains("Label: Favorites" + Environment.NewLine + "  Button: Daily Sales Summary" + Environment.NewLine
                + "  Button Favorite Daily Sales Summary: Favorite: True", screens[11]);
            var report = screens[13];
            Assert.Contains("Page WebViewPage: Reports", report);
            Assert.Contains("IconButton Export: md-file-download", report);
            Assert.Contains("IconButton Print: md-print", report);
            Assert.Contains("IconButton OpenCurrentUrlInBrowser: fab-chrome", report);
            Assert.Contains("ExtendedWebView WebView: HtmlWebViewSource", report);
            // The CRM's report page that the web view's login form led to: today's desk log.
            var today = DateTime.Today.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            Assert.Contains("    Daily Sales Summary" + Environment.NewLine, report);
            Assert.Contains("    Date | Ups | Sales | Front gross | Back gross" + Environment.NewLine + $"    {today} | 5 | 2 | $3,050 | $1,550", report);
            // The report's page as the web view gives it, handed over by a token and opened in the browser.
            var files = System.Text.RegularExpressions.Regex.Escape($"Other app Browser: http://127.0.0.1:{fixture.Port}/alnovia/api/Files/GetFileByToken/") + "[0-9a-f]{32}/File";
            // Takes the first match on the screen and strips the "Other app Browser: " prefix to
            // leave a plain URL. On a screen with no match, Value is empty and Substring throws,
            // which fails the test.
            string Handed(string screen, string extension) => System.Text.RegularExpressions.Regex.Match(screen, files + extension).Value.Substring("Other app Browser: ".Length);
            var row = $"<td>{today}</td><td>5</td><td>2</td><td>$3,050</td><td>$1,550</td>";
            // The one client and its cookie container are used for all three fetches and the form
            // post, so cookies from any response go along with the requests that follow.
            using var browser = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler { CookieContainer = new System.Net.CookieContainer() });
            Assert.Contains(row, browser.GetStringAsync(Handed(screens[15], ".xls")).Result);
            var print = browser.GetStringAsync(Handed(screens[18], ".html")).Result;
            Assert.Contains(row, print);
            Assert.Contains("window.print()", print);
            // The current address as a login form, which takes a browser without a session to the report.
            var login = browser.GetStringAsync(Handed(screens[21], ".html")).Result;
            // Collects each quoted name/value pair from the login page into form fields. A name
            // that appears twice would make ToDictionary throw.
            var fields = System.Text.RegularExpressions.Regex.Matches(login, "name='(\\w+)' value='([^']*)'").ToDictionary(field => field.Groups[1].Value, field => field.Groups[2].Value);
            var action = System.Text.RegularExpressions.Regex.Match(login, "action='([^']+)'").Groups[1].Value;
            // Posts the fields to the form's own action address. The report row in the response
            // shows that the handed-over form alone leads to the report.
            Assert.Contains(row, browser.PostAsync(action, new System.Net.Http.FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void InboxLeadsUnmatchedAndSentListTheirMessagesAndAMessageMarkedProcessedLeavesTheInbox()
        {
            // The Leads, Unmatched, Sent and Inbox taps have no "wait" after them, so their
            // folders appear at [8] to [11]. The message opens at [13], and the inbox after "Mark
            // processed" is at [15].
            var screens = AsManager("menu", "tap EMAIL", "wait", "tap LeadsButton", "tap UnmatchedButton", "tap SentButton", "tap InboxButton",
                "tap Trade-in value", "wait", "tap ProcessButton", "wait");

            Assert.Contains("Page EmailPage", screens[7]);
            // Both subjects must be adjacent in the list, in this order, with the sender's address
            // after the first.
            Assert.Contains("- Trade-in value maria.lopez@example.com" + Environment.NewLine + "    - Re: Your price quote for the Trailmark", screens[7]);
            Assert.DoesNotContain("Delivery paperwork", screens[7]);
            Assert.Contains("- New internet lead: 2025 Crossover LX", screens[8]);
            Assert.Contains("- Question about service hours", screens[9]);
            Assert.Contains("- Your price quote for the Trailmark", screens[10]);
            var message = screens[13];
            Assert.Contains("Page EmailBodyViewPage", message);
            Assert.Contains("Label: Trade-in value", message);
            Assert.Contains("WebView BodyWebView", message);
            Assert.Contains("Button ProcessButton: Mark processed", message);
            Assert.Contains("Page EmailPage", screens[15]);
            Assert.DoesNotContain("Trade-in value", screens[15]);
            Assert.Contains("- Re: Your price quote for the Trailmark", screens[15]);
        }

        [Fact]
        public void ManagerDashboardShowsTheDaysFiguresItsDetailPagesListTheirRowsARowOpensTheCustomerAndRefreshReloads()
        {
            // Six days back plus today gives a seven-day range. The invariant MM/dd/yyyy text is
            // what the "pick" command passes to FromPicker.
            var weekAgo = DateTime.Today.AddDays(-6).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // The two "back" commands after the customer first return to the undone-task list and
            // then to the dashboard, which [16] checks. The picked range and Refresh then show the
            // wider count at [19].
            var screens = AsManager("menu", "tap MANAGER DASHBOARD", "wait", "tap AllUpsButton", "back", "tap SoldDetailsButton", "back",
                "tap SalesUndone", "tap Alex Becker", "wait", "back", "back", "pick FromPicker " + weekAgo, "tap RefreshButton", "wait");

            Assert.Contains("Page DesklogStatisticsNYPage", screens[7]);
            // Today's showroom ups are 3. [19] expects 4 over the seven days, so the range adds
            // one up from the days before.
            Assert.Contains("Label: Showroom ups" + Environment.NewLine + "  Label: 3", screens[7]);
            // The sales count is only required to start with a digit from 1 to 9, because other
            // tests in the class can change how many tasks are undone.
            Assert.Matches("LabelWithTitle SalesUndone: Sales [1-9]", screens[7]);
            Assert.Contains("Page DesklogStatisticsNYUpsPage", screens[8]);
            Assert.Contains("- Becker, Alex Morgan, Dana", screens[8]);
            Assert.Contains("- Ames, Jordan Ortiz, Sam", screens[8]);
            Assert.Contains("Page DesklogStatsNySoldPage", screens[10]);
            Assert.Contains("- Becker, Chris Morgan, Dana", screens[10]);
            Assert.Contains("Page UndoneTaskPage", screens[12]);
            Assert.Contains("- Maria Lopez Phone Call", screens[12]);
            Assert.Contains("Page CustomerDetailsPage", screens[14]);
            Assert.Contains("LabelExt: Becker", screens[14]);
            Assert.Contains("Page DesklogStatisticsNYPage", screens[16]);
            Assert.Contains("Label: Showroom ups" + Environment.NewLine + "  Label: 4", screens[19]);
        }

        [Fact]
        public void AnEmailFromATemplateWithItsBodyEditedIsSentOnceItHasASubjectAndListedAsSent()
        {
            // "type SubjectEntry" with no text empties the subject, so the first Send ([25])
            // raises the missing-information alert. Its "answer OK" goes back to the form for the
            // real subject and the second Send.
            var screens = AsManager("menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait",
                "tap alex.b.work@example.com", "back", "tap EmailButton", "wait", "pick TemplatesPicker Test drive follow-up", "wait", "tap EditBodyButton", "wait",
                "type RichTextEditor <p>Hi Alex, see you on Thursday.</p>", "tap SaveButton", "wait",
                "type SubjectEntry", "tap SendButton", "answer OK", "type SubjectEntry Thursday test drive", "tap SendButton", "wait",
                "menu", "tap EMAIL", "wait", "tap SentButton");

            // The address tapped in his details is kept; the header's Email button takes his primary one.
            Assert.Contains("Page SendEmailPage", screens[13]);
            // Screen [13] follows the tap on the work address in his details; [16] follows the
            // header's Email button after "back".
            Assert.Contains("Entry ToEntry: \"alex.b.work@example.com\"", screens[13]);
            Assert.Contains("Page SendEmailPage", screens[16]);
            Assert.Contains("Entry ToEntry: \"alex.becker@example.com\"", screens[16]);
            Assert.Contains("choices: Price quote | Service reminder | Test drive follow-up", screens[16]);
            Assert.Contains("Entry SubjectEntry: \"Thank you for your test drive\"", screens[18]);
            // The template's merge codes filled in for the customer, his deal's vehicle and the user.
            Assert.Contains("Page EmailEditorPage", screens[20]);
            Assert.Contains("Editor RichTextEditor: \"<p>Hi Alex,</p><p>Thank you for driving the 2024 Aurex Trailmark with us.", screens[20]);
            Assert.Contains("Page SendEmailPage", screens[23]);
            Assert.Contains("Alert: Missing or Invalid Information", screens[25]);
            Assert.Contains("-Subject (missing)", screens[25]);
            // The edited body was saved at [23], so only the subject is listed as missing.
            Assert.DoesNotContain("-Body", screens[25]);
            Assert.Contains("Page CustomerDetailsPage", screens[29]);
            // [33] is the Sent folder after "tap SentButton". The row shows the new subject
            // followed by the manager's name, Dana Morgan.
            Assert.Contains("- Thursday test drive Dana Morgan", screens[33]);
        }

        [Fact]
        public void TextingFromTheMenuAndFromTheCustomersHeaderOpensTheTextingAppWithATokenAndAPictureInTheViewer()
        {
            // The texting page is opened twice, from the menu ([7]) and from the customer's header
            // ([20]). The number to text is picked by answering the [18] alert with its option's
            // exact text.
            var screens = AsManager("menu", "tap TEXTING", "wait", "back", "menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Lopez", "tap SearchButton", "wait",
                "tap Maria Lopez", "wait", "tap NavButton", "tap TextCustomerMenuItem", "answer (555) 201-7788 (Cellular)", "wait", "tap Picture");

            Assert.Contains("Page TextingPage", screens[7]);
            // The check only needs some address with a query token of 32 hex digits. Page later
            // fetches that same address.
            Assert.Matches("WebView TextingWebView: \\S+/\\?token=[0-9a-f]{32}", screens[7]);
            Assert.Contains("Alert: Select Number to Text", screens[18]);
            Assert.Contains("Page TextingPage", screens[20]);
            Assert.Matches("WebView TextingWebView: \\S+/\\?token=[0-9a-f]{32}", screens[20]);
            // The texting web app's page that each token opens, as the web view loads it.
            using var browser = new System.Net.Http.HttpClient();
            // Takes the first run of non-space characters after the web view's name as the URL and
            // fetches it. This client has no cookie container, so only the token in the URL
            // identifies the user.
            string Page(string screen) => browser.GetStringAsync(System.Text.RegularExpressions.Regex.Match(screen, "WebView TextingWebView: (\\S+)").Groups[1].Value).Result;
            // The page opened from the menu is for the user, Dana Morgan. The one opened from the
            // header is for the customer, Maria Lopez.
            Assert.Contains("<p>Dana Morgan</p>", Page(screens[7]));
            Assert.Contains("<p>Maria Lopez ", Page(screens[20]));
            // Her conversation's picture, a link into Twilio's media store, opens in the image viewer.
            Assert.Contains("<a href=\"https://api.twilio.com/2010-04-01/Accounts/", Page(screens[20]));
            Assert.Contains("Popup Page WebViewPopupPage: Texting - Image Viewer", screens[21]);
        }

        [Fact]
        public void InboxSearchListsTheMessagesThatMatchItsWords()
        {
            // Each search is typed into the Search bar and then run by tapping Search. The Becker
            // results are at [10] and the Lopez results at [12].
            var screens = AsManager("menu", "tap EMAIL", "wait", "tap SearchButton", "type Search Becker", "tap Search", "type Search Lopez", "tap Search");

            Assert.Contains("SearchBar Search: \"Becker\"", screens[10]);
            Assert.Contains("- Re: Your price quote for the Trailmark alex.becker@example.com", screens[10]);
            Assert.DoesNotContain("- Trade-in value", screens[10]);
            // Any Trailmark message matched only on Becker, so none remains after searching Lopez.
            Assert.DoesNotContain("Trailmark", screens[12]);
        }

        // A completed activity that carries an e-mail (the seed's Send Email, a follow-up task) opens its message.
        [Fact]
        public void AnEmailActivityRowOpensItsMessage()
        {
            // The activity row's label holds the time two days ago at 9:30 AM in M/d/yyyy h:mm tt,
            // built with the invariant culture so "AM"/"PM" and the date order match the row. The
            // second "wait" gives the customer's page more time to load before the activities
            // button is tapped.
            var screens = AsManager("menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait", "wait",
                "tap PreviousActivitiesButton", "wait", "tap Send Email " + DateTime.Today.AddDays(-2).AddHours(9.5).ToString("M/d/yyyy h:mm tt", CultureInfo.InvariantCulture) + " Dana Morgan Comments");

            Assert.Contains("Page EmailBodyViewPage: Email", screens[16]);
            Assert.Contains("Label: Your price quote for the Trailmark" + Environment.NewLine + "  Label: dana.morgan@riversidemotors.example.com"
                + Environment.NewLine + "  Label: alex.becker@example.com", screens[16]);
            Assert.Contains("WebView BodyWebView: HtmlWebViewSource", screens[16]);
        }

        [Fact]
        public void AFilePickedInTheEditorIsListedAsTheEmailsAttachmentAndSentWithIt()
        {
            // The attachment count is read before ([18]) and after ([21]) the photo is taken. The
            // popup opened by AttachmentsButton is read at [22] for the photo's file name, and
            // again on the send page at [26] once the body is saved.
            var screens = AsManager("menu", "tap SEARCH CUSTOMERS", "wait", "type SearchEntry Becker", "tap SearchButton", "wait", "tap Alex Becker", "wait",
                "tap EmailButton", "wait", "pick TemplatesPicker Test drive follow-up", "wait", "tap EditBodyButton", "wait",
                "tap AttachFileButton", "answer Take Photo", "wait", "tap AttachmentsButton", "tap CloseButton", "tap SaveButton", "wait",
                "tap AttachmentsButton", "tap CloseButton", "tap SendButton", "wait");

            Assert.Contains("Button AttachmentsButton: ATTACHMENTS (0)", screens[18]);
            Assert.Contains("Alert: Upload From", screens[19]);
            Assert.Contains("Button AttachmentsButton: ATTACHMENTS (1)", screens[21]);
            // Group 1 is the first IMG_ label after the popup's "Attachments" title. When nothing
            // matches it is empty, which the next assert rejects.
            var picture = System.Text.RegularExpressions.Regex.Match(screens[22], "Popup Page AttachmentsPopupPage: \\s+Label: Attachments\\s+Label: (IMG_\\S+)").Groups[1].Value;
            Assert.NotEmpty(picture);
            Assert.Contains("Page SendEmailPage", screens[26]);
            Assert.Contains("Label: " + picture, screens[26]);
            Assert.Contains("Page CustomerDetailsPage", screens[29]);
            // The message kept as sent holds the file.
            using var server = new System.Net.Http.HttpClient(new System.Net.Http.HttpClientHandler { CookieContainer = new System.Net.CookieContainer() })
            {
                // Points at the same API address that the app uses, so relative paths such as
                // "Auth" resolve against it.
                BaseAddress = new Uri($"http://127.0.0.1:{fixture.Port}/alnovia/api/")
            };
            // Logs in as the manager with the Auth endpoint. The session cookie that comes back
            // stays in the container for the message query that follows.
            server.PostAsync("Auth", new System.Net.Http.StringContent("{\"UserName\":\"dmorgan\",\"Password\":\"Riverside#1\"}", System.Text.Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            // Single requires exactly one message of type "S" that has at least one attachment; if
            // there are none, or more than one, the test fails.
            var sent = System.Text.Json.Nodes.JsonNode.Parse(server.GetStringAsync("EmailMessages?includeRead=true").Result).AsArray()
                .Single(message => (string)message["MessageType"] == "S" && message["Attachments"] is System.Text.Json.Nodes.JsonArray files && files.Count > 0);
            Assert.Equal(picture, (string)sent["Attachments"][0]["FileName"]);
            Assert.Equal("Thank you for your test drive", (string)sent["Subject"]);
        }

        [Fact]
        public void DeskLogCountsTodayAndYesterdayACountOpensItsEntriesAndARowOrAnAppointmentOpensTheCustomer()
        {
            // Yesterday's and today's counts are at [9] and [11]. The sold entries are at [13],
            // the customer at [15], the appointments at [19], and Dana Morgan's customer at [21].
            var screens = AsManager("menu", "tap DESKLOG STATISTICS", "wait", "tap YesterdayButton", "wait", "tap TodayButton", "wait",
                "tap Sold", "wait", "tap Jordan Ames", "wait", "back", "back", "tap All", "wait", "tap Morgan, Dana", "wait",
                "back", "back", "pick DepartmentsPicker Service", "wait", "pick DepartmentsPicker Sales", "wait", "tap Sold", "wait", "tap Comments in Chris Becker");

            var today = screens[7];
            Assert.Contains("Page DeskLogStatsPage", today);
            Assert.Contains("Button: Sold" + Environment.NewLine + "  Label: 2", today);
            Assert.Contains("Button: Showroom Ups" + Environment.NewLine + "  Label: 3", today);
            Assert.Contains("Button: Showroom Ups" + Environment.NewLine + "  Label: 0", screens[9]);
            Assert.Contains("Button: Internet Ups" + Environment.NewLine + "  Label: 1", screens[9]);
            Assert.Contains("Button: Sold" + Environment.NewLine + "  Label: 2", screens[11]);
            Assert.Contains("Page DeskLogEntryPage", screens[13]);
            // The row holds the customer, the salesperson, the vehicle and today's date in the
            // invariant MM/dd/yyyy form.
            Assert.Contains("- Jordan Ames Sam Ortiz 2024 Aurex Trailmark " + DateTime.Today.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture), screens[13]);
            Assert.Contains("- Chris Becker Dana Morgan", screens[13]);
            Assert.Contains("Page CustomerDetailsPage", screens[15]);
            Assert.Contains("LabelExt: Ames", screens[15]);
            Assert.Contains("Page AppointmentsPage", screens[19]);
            // Each appointment's row names its customer, then its salesperson.
            Assert.Contains("- Becker, Alex Morgan, Dana", screens[19]);
            Assert.Contains("- Becker, Chris Ortiz, Sam", screens[19]);
            Assert.Contains("Page CustomerDetailsPage", screens[21]);
            Assert.Contains("LabelExt: Becker", screens[21]);
            // The Service department has no sales, so its Sold count is 0. Going back to Sales
            // restores the 2 at [27].
            Assert.Contains("Button: Sold" + Environment.NewLine + "  Label: 0", screens[25]);
            Assert.Contains("Button: Sold" + Environment.NewLine + "  Label: 2", screens[27]);
            Assert.Contains("Popup Page CommentsPopup", screens[30]);
            Assert.Contains("Label CommentsLabel: Signing the paperwork", screens[30]);
        }
    }
}
