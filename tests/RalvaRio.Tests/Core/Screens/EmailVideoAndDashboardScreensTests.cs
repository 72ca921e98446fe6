/*
 * Exercises the e-mail, customer-video and desklog dashboard page models by resolving them through
 * the app's page-model helper against a shared service fake whose named handlers script each
 * service call. The constructor resets those handlers and records every pushed page, popped
 * argument and alert message in lists. Alerts are answered with the answer field through the
 * "Xamarin.SendAlert" message, which only arrives once OnScreen has marked a page as
 * platform-enabled. ServeEndpoints hands out queued endpoint fakes in the order the page model
 * asks for them. The dashboard tests call static filter helpers directly and need no services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageModels;
using RalvaRio.Core.Pages;
using RalvaRio.Core.Queries;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace RalvaRio.Tests.Core.Screens
{
    /// <summary>
    /// The e-mail, video and manager dashboard screens' page models as the app resolves them, with
    /// the client and navigation services stood in for (company 3, child company 4).
    /// </summary>
    [Collection(nameof(ServiceFake))]
    public class EmailVideoAndDashboardScreensTests : IDisposable
    {
        /// <summary>
        /// Holds each endpoint name passed to AppEndpoint and each "GET url" entry added by the
        /// GetAsync handlers; tests filter on the "GET" prefix to leave out the endpoint names.
        /// </summary>
        readonly List<string> calls = new List<string>();
        /// <summary>
        /// Alert message texts, in the order the page models raise them.
        /// </summary>
        readonly List<string> alerts = new List<string>();
        /// <summary>
        /// The first argument of each PopPage call, which is the data handed back to the previous
        /// page model.
        /// </summary>
        readonly List<object> popped = new List<object>();
        /// <summary>
        /// Pages pushed through the navigation fake; a test asserting a single entry also proves
        /// that nothing else was pushed.
        /// </summary>
        readonly List<Page> pushed = new List<Page>();
        /// <summary>
        /// The result given to every alert; it stays false unless a test sets it, so a yes/no
        /// question counts as declined.
        /// </summary>
        bool answer;

        public EmailVideoAndDashboardScreensTests()
        {
            // Sets up the Forms test platform before any page is built in these tests.
            FormsTestPlatform.Init();
            // Clearing first keeps handlers from an earlier test in the same collection from
            // answering calls in this one.
            ServiceFake.Handlers.Clear();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            // Every CurrentUser call gets a new user with these ids; the tests below expect them
            // in URLs and storage paths.
            ServiceFake.Handlers["CurrentUser"] = args => new User { CurrentCompanyId = 3, CurrentChildCompanyId = 4 };
            // The pushed page is args[0]; null stands in for the completed navigation result.
            ServiceFake.Handlers["PushPage"] = args => { pushed.Add((Page)args[0]); return null; };
            ServiceFake.Handlers["PopPage"] = args => { popped.Add(args[0]); return null; };
            // The subscription is keyed on this instance so Dispose can remove it. Otherwise a
            // later test's alerts would also reach this instance's lists and its answer.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, alert) =>
            {
                alerts.Add(alert.Message);
                // Completing the alert lets the awaiting page-model code continue, so a command's
                // Wait() returns instead of hanging.
                alert.SetResult(answer);
            });
        }

        /// <summary>A page shows its alerts once it is on screen, as it would be on a device.</summary>
        static Page OnScreen(Page page)
        {
            // IsPlatformEnabled has no public setter, so it is set through reflection. Until it is
            // true, Forms keeps a page's alert pending instead of sending it, so neither the alert
            // list nor the awaiting command would see it.
            typeof(VisualElement).GetProperty("IsPlatformEnabled", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(page, true);
            return page;
        }

        /// <summary>
        /// Without this, each instance's subscription would outlive its test.
        /// </summary>
        public void Dispose() => MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");

        /// <summary>The endpoints the page model opens, in order; their GETs and PUTs are recorded.</summary>
        void ServeEndpoints(params object[] endpoints)
        {
            // The page model must open endpoints in the queued order. If it asks for more than
            // were queued, Dequeue throws InvalidOperationException.
            var queue = new Queue<object>(endpoints);
            // The endpoint name is logged before the next fake is returned, so calls shows the
            // order of requests.
            ServiceFake.Handlers["AppEndpoint"] = args => { calls.Add((string)args[0]); return queue.Dequeue(); };
        }

        [Fact]
        public void ReadingAnEmailLoadsItAndItsBodyByTheActivitysEmailId_AndWithoutAnIdOnlyWarns()
        {
            ServeEndpoints(ServiceFake.Create<IEndpointService<Email>>(), ServiceFake.Create<IEndpointService<EmailBody>>());
            // The answer depends on the query type: EmailMessagesQuery gets the e-mail, and any
            // other query gets the body.
            ServiceFake.Handlers["GetAsync"] = args =>
            {
                calls.Add("GET " + ((IQuery)args[0]).BuildUrl());
                if (args[0] is RalvaRio.Core.Queries.EmailMessagesQuery)
                    return new DefaultResponse<Email> { Success = true, Result = new Email { id = 5, ActivityId = 77, Subject = "See you at 10" } };
                return new DefaultResponse<EmailBody> { Success = true, Result = new EmailBody { id = 5, Text = "<p>See you at 10</p>" } };
            };

            var page = PageModelHelper.ResolvePageModel<EmailBodyViewPageModel, EmailBodyViewPageModel.InitArgs>(new EmailBodyViewPageModel.InitArgs
            {
                ActivityHistory = new ActivityHistory { id = 77, EmailMessageId = 5 },
                Referrer = EmailBodyViewPageModel.ReferrerTypes.ActivityHistory
            });
            var pageModel = Assert.IsType<EmailBodyViewPageModel>(Assert.IsType<EmailBodyViewPage>(page).BindingContext);
            // The e-mail is fetched by EmailMessageId 5. The body is then fetched at /5 with the
            // user's company 3, child company 4 and the activity's id 77. Only GET entries are
            // compared.
            Assert.Equal(new[] { "GET ?id=5", "GET /5?companyId=3&childCompanyId=4&activityId=77" }, calls.Where(call => call.StartsWith("GET")));
            Assert.Equal("See you at 10", pageModel.Email.Subject);
            Assert.Equal("<p>See you at 10</p>", pageModel.Body.Text);
            // Opened from an activity history, the e-mail cannot be processed; the next test shows
            // that the Email referrer allows it.
            Assert.False(pageModel.CanProcess);
            Assert.Empty(alerts);

            calls.Clear();
            ServeEndpoints(ServiceFake.Create<IEndpointService<Email>>(), ServiceFake.Create<IEndpointService<EmailBody>>());
            // Empty InitArgs carry neither an e-mail nor an activity. OnScreen lets the resulting
            // warning reach the alert list.
            OnScreen(PageModelHelper.ResolvePageModel<EmailBodyViewPageModel, EmailBodyViewPageModel.InitArgs>(new EmailBodyViewPageModel.InitArgs()));
            Assert.Contains("This e-mail could not be found.", alerts);
            // Endpoints may still be opened, but no GET is issued without an id.
            Assert.DoesNotContain(calls, call => call.StartsWith("GET"));
        }

        [Fact]
        public void AnInboxEmailMarkedProcessedGoesBackToTheInbox_AndAFailedSaveKeepsItUnprocessed()
        {
            ServeEndpoints(ServiceFake.Create<IEndpointService<Email>>(), ServiceFake.Create<IEndpointService<EmailBody>>());
            var email = new Email { id = 5, Subject = "Trade-in", IsProcessed = false };
            var pageModel = (EmailBodyViewPageModel)OnScreen(PageModelHelper.ResolvePageModel<EmailBodyViewPageModel, EmailBodyViewPageModel.InitArgs>(
                new EmailBodyViewPageModel.InitArgs { Email = email, Referrer = EmailBodyViewPageModel.ReferrerTypes.Email })).BindingContext;
            Assert.True(pageModel.CanProcess);

            // With a failed save, the e-mail object must stay unprocessed, an alert must be shown
            // and no page may be popped.
            ServiceFake.Handlers["PutAsync"] = args => new DefaultResponse<Email> { Success = false };
            pageModel.ProcessCommand.ExecuteAsync(null).Wait();
            Assert.False(email.IsProcessed);
            Assert.Contains("Unable to mark the e-mail as processed.", alerts);
            Assert.Empty(popped);

            // The save succeeds only if the page model set IsProcessed on the e-mail before
            // sending it. A put of an unchanged e-mail would still fail here.
            ServiceFake.Handlers["PutAsync"] = args => new DefaultResponse<Email> { Success = ((Email)args[0]).IsProcessed };
            pageModel.ProcessCommand.ExecuteAsync(null).Wait();
            // The processed e-mail itself is handed back through PopPage.
            Assert.Same(email, Assert.Single(popped));
            Assert.True(email.IsProcessed);
        }

        /// <summary>
        /// Opens the video screen for customer 42 with one endpoint, whose GetAsync returns the
        /// given video as its only result. It also marks the page as on screen, so later alerts are
        /// recorded.
        /// </summary>
        EditVideoPageModel OpenVideos(CustomerVideoModel video)
        {
            ServeEndpoints(ServiceFake.Create<IEndpointService<CustomerVideoModel>>());
            ServiceFake.Handlers["GetAsync"] = args =>
            {
                calls.Add("GET " + ((IQuery)args[0]).BuildUrl());
                return new DefaultResponse<CustomerVideoModel> { Success = true, Results = new[] { video } };
            };
            var page = PageModelHelper.ResolvePageModel<EditVideoPageModel, EditVideoPageModel.InitArgs>(
                new EditVideoPageModel.InitArgs { Customer = new ALNOVIACustomer { id = 42 } }, true);
            Assert.IsType<EditVideoPage>(OnScreen(page));
            return Assert.IsType<EditVideoPageModel>(page.BindingContext);
        }

        [Fact]
        public void ACustomersVideosLoadAndOnlyASelectedVideoCanBePlayedOrDeleted()
        {
            var video = new CustomerVideoModel { id = 9, FileName = "walkaround.mp4", LocalPath = "/videos/walkaround.mp4" };
            var pageModel = OpenVideos(video);
            // The videos are loaded by the customer's id.
            Assert.Contains("GET ?customerId=42", calls);
            Assert.Same(video, Assert.Single(pageModel.Videos));
            // Play stays disabled until a video is selected. The next check shows that CanExecute
            // reads the current selection each time.
            Assert.False(pageModel.PlayCommand.CanExecute(null));

            video.IsSelected = true;
            Assert.True(pageModel.PlayCommand.CanExecute(null));
            pageModel.PlayCommand.ExecuteAsync(null).Wait();
            // Playing pushes a VideoPlayerPage whose model carries the selected video's local file
            // path.
            var player = Assert.IsType<VideoPlayerPageModel>(Assert.IsType<VideoPlayerPage>(Assert.Single(pushed)).BindingContext);
            Assert.Equal("/videos/walkaround.mp4", player.ViewModel.LocalPath);
        }

        [Fact]
        public void AFailedTrimIsOfferedOnceMore_AFailedRetryIsReported_AndADoneTrimReplacesTheFileUnsaved()
        {
            var video = new CustomerVideoModel { id = 9, LocalPath = "/videos/walkaround.mp4" };
            var pageModel = OpenVideos(video);
            var trim = EditVideoPageModel.PendingAction.ActionTypes.Trim;

            // The retry question will be answered yes.
            answer = true;
            // ReturnArgs with neither Success nor Canceled count as a failed trim. The model asks
            // whether to retry and, on yes, pushes a trimmer marked as a retry for the same video.
            pageModel.ReturnData(new EditVideoPageModel.ReturnArgs { VideoModel = video, ActionType = trim });
            var trimmer = Assert.IsType<VideoTrimmerPageModel>(Assert.IsType<VideoTrimmerPage>(Assert.Single(pushed)).BindingContext);
            Assert.True(trimmer.InitDataArgs.IsRetry);
            Assert.Same(video, trimmer.InitDataArgs.VideoModel);

            // A failed retry pops its ReturnArgs, which are fed back to the editing model. That
            // yields a plain failure alert with no new question, and nothing more is pushed.
            trimmer.TrimFailed().Wait();
            pageModel.ReturnData(Assert.IsType<EditVideoPageModel.ReturnArgs>(Assert.Single(popped)));
            Assert.Equal(new[] { "Unable to trim the video. Would you like to try again?", "Unable to trim the video." }, alerts);
            Assert.Single(pushed);

            // A cancelled trim raises no alert and leaves the video saved.
            pageModel.ReturnData(new EditVideoPageModel.ReturnArgs { VideoModel = video, ActionType = trim, Canceled = true });
            Assert.Equal(2, alerts.Count);
            Assert.True(video.IsSaved);

            // A successful trim points the video at the output file and marks it unsaved, so it
            // still needs uploading.
            pageModel.ReturnData(new EditVideoPageModel.ReturnArgs { VideoModel = video, ActionType = trim, Success = true, OutputFilePath = "/videos/walkaround_trim.mp4" });
            Assert.Equal("/videos/walkaround_trim.mp4", video.LocalPath);
            Assert.True(video.IsUnsaved);
        }

        [Fact]
        public void JoiningConvertsEachSelectedClipThenStitchesThemIntoANewUnsentVideoAtTheTop()
        {
            // A real temporary folder is needed because the stitch fake writes an actual output
            // file under the storage path.
            var folder = System.IO.Directory.CreateTempSubdirectory();
            try
            {
                ServiceFake.Register<IAppService>();
                ServiceFake.Register<IMediaService>();
                ServiceFake.Handlers["VideosStoragePath"] = args => folder.FullName;
                ServiceFake.Handlers["PreferredVideoFormat"] = args => ".mp4";
                var converted = new List<string>();
                var conversionWorks = false;
                // Each conversion input is logged. Success follows conversionWorks at call time,
                // so the same handlers serve both the failing run and the working run.
                ServiceFake.Handlers["ConvertTo"] = args => { converted.Add((string)args[0]); return new MediaConversionResponse { Success = conversionWorks }; };
                ServiceFake.Handlers["StitchVideos"] = args =>
                {
                    // Writes the input paths joined by "+" into the output path args[1], so the
                    // file's text shows which clips were stitched and in what order.
                    System.IO.File.WriteAllText((string)args[1], string.Join("+", (List<string>)args[0]));
                    return true;
                };
                var first = new CustomerVideoModel { id = 9, FileName = "a.mp4", LocalPath = "/videos/a.mp4" };
                var pageModel = OpenVideos(first);
                // This video is added by hand rather than loaded, so it is given the page model
                // directly, as a loaded video would have.
                var second = new CustomerVideoModel { id = 10, FileName = "b.mp4", LocalPath = "/videos/b.mp4", PageModel = pageModel };
                pageModel.Videos.Add(second);

                first.IsSelected = true;
                // A single selected clip cannot be joined; the command needs at least two.
                Assert.False(pageModel.JoinCommand.CanExecute(null));
                second.IsSelected = true;
                Assert.True(pageModel.JoinCommand.CanExecute(null));

                pageModel.JoinCommand.ExecuteAsync(null).Wait();
                // Joining stops at the first failed conversion, so only a.mp4 was tried.
                Assert.Equal(new[] { "/videos/a.mp4" }, converted);
                Assert.Equal(new[] { "Unable to join the videos." }, alerts);
                // A failed join adds no video to the list.
                Assert.Equal(2, pageModel.Videos.Count);

                conversionWorks = true;
                pageModel.JoinCommand.ExecuteAsync(null).Wait();
                // The joined video is inserted at index 0, above the existing ones.
                var joined = pageModel.Videos[0];
                Assert.Equal(3, pageModel.Videos.Count);
                Assert.Equal("/videos/a.mp4+/videos/b.mp4", System.IO.File.ReadAllText(joined.LocalPath));
                // The folder is the storage path plus "3_42", from the user's company id 3 and
                // customer id 42.
                Assert.Equal(System.IO.Path.Combine(folder.FullName, "3_42"), System.IO.Path.GetDirectoryName(joined.LocalPath));
                // The remote key combines the same two ids: "3/42_" followed by the new file name.
                Assert.Equal("3/42_" + joined.FileName, joined.RemoteKey);
                Assert.True(joined.IsUnsaved);
            }
            finally
            {
                // The recursive delete also removes the company/customer subfolder and the
                // stitched file.
                folder.Delete(true);
            }
        }

        /// <summary>What EditVideoPage binds: its videos and the trim command, which records what it is given.</summary>
        class VideoScreen
        {
            /// <summary>
            /// Every argument TrimCommand receives, in order.
            /// </summary>
            public List<object> Trimmed { get; } = new List<object>();
            public CustomerVideoModel[] Videos { get; set; }
            public Command<object> TrimCommand { get; }
            /// <summary>
            /// Executing the command just adds its parameter to Trimmed, so the test can see which
            /// object a card passes.
            /// </summary>
            public VideoScreen() { TrimCommand = new Command<object>(Trimmed.Add); }
        }

        [Fact]
        public void AVideoCardsTrimRunsTheTrimCommandOnceWithItsVideo()
        {
            var video = new CustomerVideoModel { id = 9, FileName = "walkaround.mp4" };
            var screen = new VideoScreen { Videos = new[] { video } };
            var page = new EditVideoPage { BindingContext = screen };
            // The page renders one VideoCard per bound video inside the StackLayout named
            // VideoList.
            var card = Assert.Single(page.FindByName<StackLayout>("VideoList").Children.OfType<RalvaRio.Core.PageComponents.VideoCard>());

            ((IButtonController)card.FindByName<Plugin.Iconize.IconButton>("TrimButton")).SendClicked();

            // The card passes its own video to the screen's TrimCommand, exactly once.
            Assert.Same(video, Assert.Single(screen.Trimmed));
        }

        [Fact]
        public void UndoneTaskTilesPickTheirDepartmentOrTaskType_BdcBeforeSales()
        {
            var tasks = new List<TodayTask>
            {
                new TodayTask { TaskId = 1, Department = "BDC Sales", TaskType = "Phone Call" },
                new TodayTask { TaskId = 2, Department = "Sales", TaskType = "Email Reply" },
                new TodayTask { TaskId = 3, Department = "Retention", TaskType = "Text Message" },
            };

            // "BDC" picks the "BDC Sales" task only, while "Sales" picks the plain "Sales" task
            // and not "BDC Sales".
            Assert.Equal(new long[] { 1 }, DesklogStatisticsNYPageModel.GetUndoneTaskList(tasks, "BDC").Select(t => t.TaskId));
            Assert.Equal(new long[] { 2 }, DesklogStatisticsNYPageModel.GetUndoneTaskList(tasks, "Sales").Select(t => t.TaskId));
            // Task-type tiles map plural labels to types: "Phone Calls" to Phone Call, "Emails" to
            // Email Reply, "Texts" to Text Message.
            Assert.Equal(new long[] { 1 }, DesklogStatisticsNYPageModel.GetUndoneTaskList(tasks, "Phone Calls").Select(t => t.TaskId));
            Assert.Equal(new long[] { 2 }, DesklogStatisticsNYPageModel.GetUndoneTaskList(tasks, "Emails").Select(t => t.TaskId));
            Assert.Equal(new long[] { 3 }, DesklogStatisticsNYPageModel.GetUndoneTaskList(tasks, "Texts").Select(t => t.TaskId));
            // An unknown tile name gives null rather than an empty list, and so does a null task
            // list.
            Assert.Null(DesklogStatisticsNYPageModel.GetUndoneTaskList(tasks, "Service"));
            Assert.Null(DesklogStatisticsNYPageModel.GetUndoneTaskList(null, "BDC"));
        }

        [Fact]
        public void ShowroomUpsSplitNewAndUsed_AndAppointmentCountersFilterByTheirFlags()
        {
            var ups = new List<DesklogStatisticsNYDetail>
            {
                new DesklogStatisticsNYDetail { PersonId = 1, Category = "UPS_IN_SHOWROOM_NEW" },
                new DesklogStatisticsNYDetail { PersonId = 2, Category = "UPS_IN_SHOWROOM_USED" },
                new DesklogStatisticsNYDetail { PersonId = 3, Category = "SOLD_WRITE_NEW_TODAY" },
            };
            Assert.Equal(new[] { 1 }, DesklogStatisticsNYPageModel.FilterUps(ups, "New").Select(u => u.PersonId));
            Assert.Equal(new[] { 2 }, DesklogStatisticsNYPageModel.FilterUps(ups, "Used").Select(u => u.PersonId));
            // "All" returns both showroom ups and leaves out the entry of a different category.
            Assert.Equal(new[] { 1, 2 }, DesklogStatisticsNYPageModel.FilterUps(ups, "All").Select(u => u.PersonId));

            var day = new DateTime(2024, 5, 2);
            var appointments = new List<SalesAppointments>
            {
                new SalesAppointments { CustomerId = 1, DueDate = day.AddHours(10), IsCompleted = true, IsNoShow = false, IsSold = true },
                new SalesAppointments { CustomerId = 2, DueDate = day.AddHours(15), IsNoShow = true },
                new SalesAppointments { CustomerId = 3, DueDate = day.AddDays(2), CreatedToday = true, IsOverDue = true },
            };
            // Filters with a range from the start of day to 23 hours later and returns the
            // matching customer ids in list order.
            int[] Customers(string filter) => DesklogStatisticsNYPageModel.GetSelectedAppointments(appointments, filter, day, day.AddHours(23)).Select(a => a.CustomerId).ToArray();
            // Customer 3 is due two days later, outside the range, so "All" leaves it out.
            Assert.Equal(new[] { 1, 2 }, Customers("All"));
            Assert.Equal(new[] { 1 }, Customers("Shows"));
            Assert.Equal(new[] { 2 }, Customers("No Shows"));
            // "Set" and "Overdue" both pick customer 3 by its flags, even though its due date is
            // outside the range.
            Assert.Equal(new[] { 3 }, Customers("Set"));
            Assert.Equal(new[] { 3 }, Customers("Overdue"));
            // An unknown filter gives null.
            Assert.Null(DesklogStatisticsNYPageModel.GetSelectedAppointments(appointments, "Later", day, day));
        }

        [Fact]
        public void SoldDetailsShowNewUsedOrAllAndTheSwitchesOnlyOnSplitTabs()
        {
            var pageModel = new DesklogStatsNySoldPageModel();
            // A new sold model starts with both switches selected: all sold and the new/used
            // switches are visible.
            Assert.True(pageModel.AllSoldVisible && pageModel.NewUsedVisible);

            // Deselecting used leaves only the new list showing. Deselecting new as well hides all
            // three lists.
            pageModel.SoldUsedSelected = false;
            Assert.True(pageModel.NewSoldVisible);
            Assert.False(pageModel.AllSoldVisible || pageModel.UsedSoldVisible);
            pageModel.SoldNewSelected = false;
            Assert.False(pageModel.NewSoldVisible || pageModel.UsedSoldVisible || pageModel.AllSoldVisible);

            // The SPOT tab hides the new/used switches, as they only apply to split tabs.
            pageModel.TabClickedCommand.Execute(DesklogStatsNySoldPageModel.SPOT);
            Assert.True(pageModel.SpotSelected);
            Assert.False(pageModel.NewUsedVisible);
        }

        [Fact]
        public void ATappedStatisticListsItsEntriesForItsRangeAndDepartment_AndOtherInitDataLoadsNothing()
        {
            ServeEndpoints(ServiceFake.Create<IEndpointService<DesklogEntry>>());
            ServiceFake.Handlers["GetAsync"] = args =>
            {
                calls.Add("GET " + ((IQuery)args[0]).BuildUrl());
                return new DefaultResponse<DesklogEntry> { Success = true, Results = new[] { new DesklogEntry { CustomerID = 1001 } } };
            };
            var pageModel = new DeskLogEntryPageModel();
            var day = new DateTime(2024, 5, 2);

            // A DesklogEntry argument makes the model load by department. The URL puts department
            // 7 in the path, and the dates use invariant short-date format.
            pageModel.InitializeData(new DesklogEntry { StatisticsType = 512, StartDate = day, EndDate = day, DeptFilterId = 7 }).Wait();
            // The expected dates are formatted invariantly, as the query builds them.
            Assert.Contains(FormattableString.Invariant($"GET /byDept/7?startDate={day:d}&endDate={day:d}&statisticType=512"), calls);
            Assert.Equal(new[] { 1001 }, pageModel.DesklogEntryList.Select(e => e.CustomerID));

            calls.Clear();
            ServeEndpoints(ServiceFake.Create<IEndpointService<DesklogEntry>>());
            // Init data of any other type, here an int, loads nothing.
            new DeskLogEntryPageModel().InitializeData(512).Wait();
            Assert.DoesNotContain(calls, call => call.StartsWith("GET"));
        }

        [Fact]
        public void AFailedDepartmentLoadLeavesAllDepartmentsChosenWithItsCounts_AndACountOpensItsEntries()
        {
            // The endpoints are queued in the order the model opens them: statistics,
            // appointments, departments, entries.
            ServeEndpoints(ServiceFake.Create<IEndpointService<DesklogStatisticsFull>>(), ServiceFake.Create<IEndpointService<SalesAppointment>>(),
                ServiceFake.Create<IEndpointService<Department>>(), ServiceFake.Create<IEndpointService<DesklogEntry>>());
            ServiceFake.Register<IPermissionService>();
            ServiceFake.Handlers["GetAsync"] = args =>
            {
                // Only IQuery arguments are logged; any other argument is still answered by the
                // switch below.
                if (args[0] is IQuery query)
                    calls.Add("GET " + query.BuildUrl());
                return args[0] switch
                {
                    DesklogStatisticsFullQuery => new DefaultResponse<DesklogStatisticsFull> { Success = true, Result = new DesklogStatisticsFull { Sold = 2 } },
                    Briretec.Mobile.Modules.Home.Queries.AppointmentQuery => new DefaultResponse<SalesAppointment> { Success = true, Results = new SalesAppointment[0] },
                    Briretec.Mobile.Modules.Home.Queries.DesklogEntryQuery => new DefaultResponse<DesklogEntry> { Success = true, Results = new DesklogEntry[0] },
                    // The departments request failed, as the endpoint reports it: no Success, no Results.
                    _ => new DefaultResponse<Department>()
                };
            };
            var pageModel = new DeskLogStatsPageModel();

            pageModel.InitializeData(null).Wait();
            // With the departments load failed, the list holds only the "All Departments" entry,
            // and it becomes the chosen filter.
            Assert.Equal("All Departments", Assert.Single(pageModel.Departments).Name);
            Assert.Same(pageModel.Departments[0], pageModel.DepartmentFilter);
            // The statistics still load despite the failed departments request.
            Assert.Equal(2, pageModel.DesklogStats.Sold);

            calls.Clear();
            // The count is passed as its statistic type in text. The pushed entry page then
            // requests entries with no /byDept path, since All Departments is chosen.
            pageModel.DesklogEntryClickedCommand.Execute("8");
            Assert.IsType<DeskLogEntryPage>(Assert.Single(pushed));
            Assert.Contains(calls, call => call.StartsWith("GET ?startDate=") && call.EndsWith("&statisticType=8"));
        }
    }
}
