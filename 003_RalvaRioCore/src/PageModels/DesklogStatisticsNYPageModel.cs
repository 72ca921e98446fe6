/*
 * Backs a dashboard of desk-log statistics for a date range. On initialization and on each refresh
 * it fetches the statistics, the ups detail rows, today's tasks and the sales appointments, then
 * turns them into bindable counts. The loaded lists are kept in fields and reused by the click
 * commands, which filter them through the static helpers and push a detail page with the filtered
 * list. The static filters take the lists as parameters so other pages, such as the ups page, can
 * reuse them. Another page can request a reload through a MessagingCenter message, and its
 * callback receives the freshly loaded lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using Briretec.Mobile.Modules.Home.Queries;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Core.Models;


namespace RalvaRio.Core.PageModels
{
    public class DesklogStatisticsNYPageModel : DesklogStatsNyBasePageModel
    {
        private IEndpointService<DesklogStatisticsNY> desklogNYEndpoint;
        private IEndpointService<TodayTask> todayTasksEndpoint;
        private IEndpointService<AppointmentSummary> appointmentSummaryEndpoint;
        private IEndpointService<DesklogStatisticsNYDetail> desklogStatisticsNYDetailEndpoint;
        IEndpointService<SalesAppointments> saleAppointmentSummaryEndpoint;

        /// <summary>
        /// Query range for both the statistics request and the appointment request. The loaders
        /// read these backing fields directly, so they must be set before LoadData runs.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;

        private DesklogStatisticsNY desklogStats;

        AppointmentSummary appointmentSummary;

        List<TodayTask> todayTasks;
        /// <summary>
        /// Raw detail rows from the detail endpoint. The ups and sold pages get either a slice of
        /// this list or the whole of it. It stays null until the first successful load.
        /// </summary>
        List<DesklogStatisticsNYDetail> ups;
        List<SalesAppointments> appointments;

        /// <summary>
        /// Per-department and per-type counts of today's tasks, all recomputed together by
        /// FilterTaskCounts.
        /// </summary>
        int undoneBDC;
        int undoneSales;
        int undoneRetention;
        int undonePhoneCalls;
        int undoneEmails;
        int undoneTexts;

        public override bool IsCompanyNameVisible { get { return true; } }

        public Command<string> UpsClickedCommand { get; }

        public Command<string> AppointmentsClickedCommand { get; }

        public Command SoldDetailsClickedCommand { get; }

        public ICommand OverdueTasksClickedCommand { get; }

        public DesklogStatisticsNY DesklogStats
        {
            get
            {
                return desklogStats;
            }
            set
            {
                desklogStats = value;
                RaisePropertyChanged();
            }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                startDate = value;
                RaisePropertyChanged(nameof(StartDate));
            }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                endDate = value;
                RaisePropertyChanged(nameof(EndDate));
            }
        }

        public AppointmentSummary AppointmentSummary
        {
            get { return appointmentSummary; }
            set
            {
                appointmentSummary = value;
                RaisePropertyChanged(nameof(AppointmentSummary));
            }
        }

        public int UndoneBDC
        {
            get { return undoneBDC; }
            set
            {
                undoneBDC = value;
                RaisePropertyChanged(nameof(UndoneBDC));
            }
        }

        public int UndoneSales
        {
            get { return undoneSales; }
            set
            {
                undoneSales = value;
                RaisePropertyChanged(nameof(UndoneSales));
            }
        }

        public int UndoneRetention
        {
            get { return undoneRetention; }
            set
            {
                undoneRetention = value;
                RaisePropertyChanged(nameof(UndoneRetention));
            }
        }

        public int UndonePhoneCalls
        {
            get { return undonePhoneCalls; }
            set
            {
                undonePhoneCalls = value;
                RaisePropertyChanged(nameof(UndonePhoneCalls));
            }
        }

        public int UndoneEmails
        {
            get { return undoneEmails; }
            set
            {
                undoneEmails = value;
                RaisePropertyChanged(nameof(UndoneEmails));
            }
        }

        public int UndoneTexts
        {
            get { return undoneTexts; }
            set
            {
                undoneTexts = value;
                RaisePropertyChanged(nameof(UndoneTexts));
            }
        }

        public DesklogStatisticsNYPageModel() : base()
        {
            desklogNYEndpoint = ClientService.AppEndpoint<DesklogStatisticsNY>("DesklogStatisticsNY");
            desklogStatisticsNYDetailEndpoint = ClientService.AppEndpoint<DesklogStatisticsNYDetail>("DesklogStatisticsNYDetail");
            todayTasksEndpoint = ClientService.AppEndpoint<TodayTask>("TodaysTasks");
            appointmentSummaryEndpoint = ClientService.AppEndpoint<AppointmentSummary>("AppointmentSummary");
            saleAppointmentSummaryEndpoint = ClientService.AppEndpoint<SalesAppointments>("SalesAppointments");

            UpsClickedCommand = new Command<string>(UpsClicked);
            AppointmentsClickedCommand = new Command<string>(AppointmentsClicked);
            SoldDetailsClickedCommand = new Command(SoldDetailsClicked);
            OverdueTasksClickedCommand = new Command(OverdueTasksClicked);

            // Lets another page ask this one to reload. Only the Refresh command is acted on. The
            // subscription is removed in Dispose, so a disposed instance stops reacting to the
            // message.
            MessagingCenter.Subscribe<DesklogStatsNyMessage>(this, "DesklogStatsNyMessage", async message =>
            {
                if (message.Command == DesklogStatsNyMessage.CommandTypes.Refresh)
                {
                    await Refresh(message.Callback);
                }
            });
        }

        public override async Task<bool> InitializeData(object initData)
        {
            // Both ends are set to now, so the initial range is the current day.
            // GetSelectedAppointments compares only dates, so the time of day does not narrow the
            // range.
            StartDate = DateTime.Now;
            EndDate = DateTime.Now;

            await LoadData();

            return false;
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Unsubscribes under the same message name used by the Subscribe call in the
                    // constructor. This happens only on explicit disposal.
                    MessagingCenter.Unsubscribe<DesklogStatsNyMessage>(this, "DesklogStatsNyMessage");
                }
            }

            base.Dispose(disposing);
        }

        public async Task LoadData()
        {

            try
            {
                IsLoadingData = true;
                // The three loaders start before the await, so their requests run concurrently. A
                // failure in any one is caught below and logged, while values set by the others
                // remain.
                var desklogNyTask = LoadDesklogStatsNY();
                var todayTasksTask = LoadTodaysTasks();
                var appointmentSummaryTask = LoadAppointmentSummary();
                await Task.WhenAll(desklogNyTask, todayTasksTask, appointmentSummaryTask);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(LoadData)), String.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "get the dashboard data"), true));
            }
            finally
            {
                // Cleared in finally so the loading state turns off even when a request throws.
                IsLoadingData = false;
            }

        }

        private async Task LoadDesklogStatsNY()
        {
            var query = new AppointmentQuery
            {
                StartDate = startDate,
                EndDate = endDate
            };

            // A result is applied only when the response exists and did not fail. Otherwise the
            // previous value is kept, so earlier data can remain after a failed refresh.
            var result = await desklogNYEndpoint.GetAsync(query);
            if (result != null && !result.RequestFailed)
            {
                DesklogStats = result.Result;
            }

            // Runs only after the statistics request completes and reuses the same query. On
            // success, ups is replaced with a new list built from the returned rows.
            var upsResult = await desklogStatisticsNYDetailEndpoint.GetAsync(query);
            if (upsResult != null && !upsResult.RequestFailed)
            {
                ups = new List<DesklogStatisticsNYDetail>(upsResult.Results);
            }
        }

        private async Task LoadTodaysTasks()
        {
            var result = await todayTasksEndpoint.GetAsync(false);
            if (result != null && !result.RequestFailed)
            {
                todayTasks = new List<TodayTask>(result.Results);
                // Counts are derived from the new list at once, so the bound counters match the
                // list that the undone pages are built from.
                FilterTaskCounts();
            }
        }

        private async Task LoadAppointmentSummary()
        {
            var query = new AppointmentQuery
            {
                StartDate = startDate,
                EndDate = endDate
            };

            // Appointment counts come from the sales appointments endpoint and are filtered
            // locally in this method.
            var result = await saleAppointmentSummaryEndpoint.GetAsync(query);
            if (result != null && !result.RequestFailed)
            {
                appointments = result.Results.ToList();

                // Without the permission, only the current user's own appointments are kept.
                // Matching is on the salesperson text built as "Last, First", so the data must use
                // exactly that spacing and order to match.
                if (!PermissionService.HavePermissionImpersonatedUser(Permissions.SlsLscBdcEmpl))
                {
                    appointments = appointments.FindAll(a => a.Salesperson == ClientService.CurrentUser.LastName + ", " + ClientService.CurrentUser.FirstName);
                }

                // Each count runs one filter of GetSelectedAppointments over the same list, so a
                // number equals the length of the list AppointmentsClicked shows for that filter.
                // Only "All" is limited to the date range.
                AppointmentSummary = new AppointmentSummary
                {
                    Appointments = GetSelectedAppointments(appointments, "All", startDate, endDate).Count,
                    Confirmed = GetSelectedAppointments(appointments, "Confirmed", startDate, endDate).Count,
                    Shows = GetSelectedAppointments(appointments, "Shows", startDate, endDate).Count,
                    NoShows = GetSelectedAppointments(appointments, "No Shows", startDate, endDate).Count,
                    Overdue = GetSelectedAppointments(appointments, "Overdue", startDate, endDate).Count,
                    Sold = GetSelectedAppointments(appointments, "Sold", startDate, endDate).Count,
                    Set = GetSelectedAppointments(appointments, "Set", startDate, endDate).Count
                };
            }
        }

        private void FilterTaskCounts()
        {
            // Uses the same criteria as GetUndoneTaskList, so each counter equals the length of
            // the list opened for it. Departments need an exact match, while texts and emails
            // match any task type containing the word.
            UndoneBDC = todayTasks.Where(x => x.Department == "BDC Sales").Count();
            UndoneSales = todayTasks.Where(x => x.Department == "Sales").Count();
            UndoneRetention = todayTasks.Where(x => x.Department == "Retention").Count();
            UndonePhoneCalls = todayTasks.Where(x => x.TaskType == "Phone Call").Count();
            UndoneTexts = todayTasks.Where(x => x.TaskType.Contains("Text")).Count();
            UndoneEmails = todayTasks.Where(x => x.TaskType.Contains("Email")).Count();
        }

        #region Command Functions

        /// <summary>
        /// Opens the undone task page only when the filter matches at least one task. With an
        /// unmatched filter or no loaded tasks, the user stays on this page.
        /// </summary>
        public async void UndoneClicked(string type)
        {
            var selectedTasks = GetUndoneTaskList(todayTasks, type);

            if (selectedTasks != null && selectedTasks.Count > 0)
            {
                UndoneTaskPageModel.InitArgs initArgs = new UndoneTaskPageModel.InitArgs { TodayTasks = selectedTasks, FilterType = type };
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<UndoneTaskPageModel, UndoneTaskPageModel.InitArgs>(initArgs));
            }
        }

        /// <summary>
        /// The order of checks matters because matching is by substring: a filter of "BDC Sales"
        /// contains both "BDC" and "Sales" and is caught by the BDC branch first. Returns null for
        /// a null list or for a filter matching none of the keywords.
        /// </summary>
        public static List<TodayTask> GetUndoneTaskList(List<TodayTask> todayTasks, string filter)
        {
            if (todayTasks == null)
            {
                return null;
            }
            
            if (filter.Contains("BDC"))
            {
                return todayTasks.Where(x => x.Department == "BDC Sales").ToList();
            }
            else if (filter.Contains("Sales"))
            {
                return todayTasks.Where(x => x.Department == "Sales").ToList();
            }
            else if (filter.Contains("Retention"))
            {
                return todayTasks.Where(x => x.Department == "Retention").ToList();
            }
            else if (filter.Contains("Phone Calls"))
            {
                return todayTasks.Where(x => x.TaskType == "Phone Call").ToList();
            }
            else if (filter.Contains("Emails"))
            {
                return todayTasks.Where(x => x.TaskType.Contains("Email")).ToList();
            }
            else if (filter.Contains("Texts"))
            {
                return todayTasks.Where(x => x.TaskType.Contains("Text")).ToList();
            }
            return null;
        }

        async void UpsClicked(string type)
        {
            // A null DesklogStats makes the lifted comparison false, so nothing opens until
            // statistics have loaded with at least one showroom up.
            if (DesklogStats?.TotalShowroomUps > 0)
            {
                var upsList = FilterUps(ups, type);
                if (upsList?.Count > 0)
                {
                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<DesklogStatisticsNYUpsPageModel,
                        DesklogStatsNyUpsMessage>(new DesklogStatsNyUpsMessage { UpType = type, Ups = upsList }));
                }
            }
        }

        /// <summary>
        /// "Used" and "New" each pick one showroom category. Any other value, including null,
        /// returns both categories, so callers use it as the combined filter. Rows outside the two
        /// showroom categories are dropped every time, and a null list yields null.
        /// </summary>
        public static List<DesklogStatisticsNYDetail> FilterUps(List<DesklogStatisticsNYDetail> ups, string type)
        {
            if (ups == null)
            {
                return null;
            }
            
            var filteredUps = ups;

            if (type == "Used")
            {
                filteredUps = ups.Where(x => x.Category == "UPS_IN_SHOWROOM_USED").ToList();
            }
            else if (type == "New")
            {
                filteredUps = ups.Where(x => x.Category == "UPS_IN_SHOWROOM_NEW").ToList();
            }
            else
            {
                filteredUps = ups.Where(x => x.Category == "UPS_IN_SHOWROOM_NEW" || x.Category == "UPS_IN_SHOWROOM_USED").ToList();
            }

            return filteredUps;
        }

        async void SoldDetailsClicked()
        {
            // Passes the whole detail list, unfiltered, as the sold page's init data.
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<DesklogStatsNySoldPageModel, List<DesklogStatisticsNYDetail>>(ups));
        }

        public async void AppointmentsClicked(string type)
        {
            // For a filter that GetSelectedAppointments does not know, or before appointments have
            // loaded, this list is null, and the page is still pushed with it.
            var apptList = GetSelectedAppointments(appointments, type, startDate, endDate);
            var apptArg = new DesklogStatsNyAppointmentsPageModel.InitArgs { Appointments = apptList, FilterType = type, StartDate = startDate, EndDate = endDate };
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<DesklogStatsNyAppointmentsPageModel, DesklogStatsNyAppointmentsPageModel.InitArgs>(apptArg));
        }

        async void OverdueTasksClicked()
        {
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<DesklogStatsNyOverduePageModel>());
        }

        #endregion

        #region MVVM Commands

        /// <summary>
        /// Refresh path with no caller waiting: same reload as the message path, but without a
        /// callback.
        /// </summary>
        protected override async void Refresh()
        {
            await Refresh(null);
        }

        async Task Refresh(Action<DesklogStatsNyMessage.Data> callback)
        {
            // Skips the reload when the base class reports that a refresh cannot run, and in that
            // case the callback is never invoked.
            if (!RefreshCanExecute())
            { 
                return;
            }

            await LoadData();

            if (callback != null)
            {
                // Hands back the same list instances this page holds, in the shape that
                // DesklogStatisticsNYUpsPageModel.InitializeData accepts as refresh data.
                var refreshData = new DesklogStatsNyMessage.Data
                {
                    TodayTasks = todayTasks,
                    Ups = ups,
                    Appointments = appointments
                };
                callback(refreshData);
            }
        }

        public static List<SalesAppointments> GetSelectedAppointments(List<SalesAppointments> appointments, string filter, DateTime startDate, DateTime endDate)
        {
            if (appointments == null)
            {
                return null;
            }

            if (filter == "All")
            {
                // Only "All" applies the range, and it compares calendar dates so both ends are
                // inclusive: with start and end both today, a due date of today at 15:00 is
                // counted. A missing due date becomes DateTime's default value and falls outside
                // any ordinary range. The other filters look only at flags, and unknown filters
                // return null.
                return appointments.Where(x => x.DueDate.GetValueOrDefault().Date >= startDate.Date && x.DueDate.GetValueOrDefault().Date <= endDate.Date).ToList();
            }
            else if (filter == "Confirmed")
            {
                return appointments.Where(x => x.IsConfirmed == true).ToList();
            }
            else if (filter == "Sold")
            {
                return appointments.Where(x => x.IsSold == true).ToList();
            }
            else if (filter == "Shows")
            {
                return appointments.Where(x => x.IsNoShow == false && x.IsCompleted == true).ToList();
            }
            else if (filter == "No Shows")
            {
                return appointments.Where(x => x.IsNoShow == true).ToList();
            }
            else if (filter == "Overdue")
            {
                return appointments.Where(x => x.IsOverDue == true).ToList();
            }
            else if (filter == "Set")
            {
                return appointments.Where(x => x.CreatedToday == true).ToList();
            }

            return null;
        }
        #endregion

    }
}
