/*
 * Loads desk-log statistics and sales-appointment counts for one chosen date range (today,
 * yesterday or month-to-date) and exposes them as bindable properties, plus commands that open the
 * matching entry or appointment lists. InitializeData sets the range to today and calls LoadStats.
 * On the first load no department is chosen, so the department list is fetched, "All Departments"
 * (id 0) is selected, and the company-wide statistics query runs. The appointments are then
 * fetched and tallied. The startDate, endDate and DepartmentFilter fields are shared by every
 * query and are passed on to the drill-down pages, so changing them and reloading keeps both in
 * step.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Briretec.Mobile.Modules.Home.Queries;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class DeskLogStatsPageModel : DataAwarePageModel
    {
        #region Private Properties

        IEndpointService<DesklogStatisticsFull> desklogEntriesEndpoint;
        IEndpointService<SalesAppointment> salesAppointmentEndpoint;
        IEndpointService<Department> departmentEndpoint;
        /// <summary>
        /// The full list after any salesperson filter, the subset due inside the range, and the
        /// subset flagged CreatedToday. All stay null until GetSalesAppointments first succeeds,
        /// which is why OpenAppointmentItemView checks for null.
        /// </summary>
        List<SalesAppointment> appointments, dateRangeAppts, apptsSetAppts;
        List<Department> departments = new List<Department>();
        Department departmentFilter;


        DesklogStatisticsFull desklogStats;
        int setAppts;
        int confirmedAppts;
        int completedAppts;
        int noShowAppts;
        int overDueAppts;
        int soldAppts;
        int totalAppts;

        /// <summary>
        /// These month-to-date defaults are overwritten by SetDateRangeToToday in InitializeData
        /// before any query runs.
        /// </summary>
        DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        DateTime endDate = DateTime.Now;
        private ICommand departmentPickerCommand;
        /// <summary>
        /// Holds "Today", "Yesterday" or "MTD" and is written only by the SetDateRangeTo methods,
        /// which the three Selected properties and DateRangeClicked rely on having run.
        /// </summary>
        string SelectedDateRange;
        #endregion

        #region Overridden Property Overrides
        public override int PageTitleColSpan => 2;

        public override bool IsCompanyNameVisible => true;

        public Department DepartmentFilter
        {
            get => departmentFilter;
            set
            {
                departmentFilter = value;
                RaisePropertyChanged(() => DepartmentFilter);
            }
        }
        public DesklogStatisticsFull DesklogStats
        {
            get => desklogStats;
            set
            {
                desklogStats = value;
                RaisePropertyChanged("DesklogStats");
            }
        }
        public int SetAppts
        {
            get => setAppts;
            set
            {
                setAppts = value;
                RaisePropertyChanged("SetAppts");
            }
        }
        public int ConfirmedAppts
        {
            get => confirmedAppts;
            set
            {
                confirmedAppts = value;
                RaisePropertyChanged("ConfirmedAppts");
            }
        }
        public int CompletedAppts
        {
            get => completedAppts;
            set
            {
                completedAppts = value;
                RaisePropertyChanged("CompletedAppts");
            }
        }
        public int NoShowAppts
        {
            get => noShowAppts;
            set
            {
                noShowAppts = value;
                RaisePropertyChanged("NoShowAppts");
            }
        }
        public int OverDueAppts
        {
            get => overDueAppts;
            set
            {
                overDueAppts = value;
                RaisePropertyChanged("OverDueAppts");
            }
        }
        public int SoldAppts
        {
            get => soldAppts;
            set
            {
                soldAppts = value;
                RaisePropertyChanged("SoldAppts");
            }
        }
        public int TotalAppts
        {
            get => totalAppts;
            set
            {
                totalAppts = value;
                RaisePropertyChanged("TotalAppts");
            }
        }
        /// <summary>
        /// These flags are computed from SelectedDateRange rather than stored, so DateRangeClicked
        /// raises their change notifications itself.
        /// </summary>
        public bool MTDSelected
        {
            get
            {
                if (SelectedDateRange.Equals("MTD"))
                    return true;
                else
                    return false;
            }
        }
        public bool TodaySelected
        {
            get
            {
                if (SelectedDateRange.Equals("Today"))
                    return true;
                else
                    return false;
            }
        }
        public bool YesterdaySelected
        {
            get
            {
                if (SelectedDateRange.Equals("Yesterday"))
                    return true;
                else
                    return false;
            }
        }
        public ICommand DesklogEntryClickedCommand { get; }
        public ICommand AppointmentEntryClickedCommand { get; }
        public ICommand DateRangeClickedCommand { get; }

        public ICommand DepartmentPickerCommand
        {
            get => departmentPickerCommand;
            set
            {
                departmentPickerCommand = value;
                RaisePropertyChanged(() => departmentPickerCommand);
            }
        }

        public SmartCollection<Department> Departments { get; }
        #endregion

        public DeskLogStatsPageModel()
        {
            desklogEntriesEndpoint = ClientService.AppEndpoint<DesklogStatisticsFull>("DesklogStatisticsFull");
            salesAppointmentEndpoint = ClientService.AppEndpoint<SalesAppointment>("SalesAppointments");
            departmentEndpoint = ClientService.AppEndpoint<Department>("DesklogDepartments");

            DesklogEntryClickedCommand = new Xamarin.Forms.Command<string>(DesklogEntryClicked);
            AppointmentEntryClickedCommand = new Xamarin.Forms.Command<string>(AppointmentEntryClicked);
            DateRangeClickedCommand = new Xamarin.Forms.Command<string>(DateRangeClicked);
            DepartmentPickerCommand = new Command<Department>(DepartmentFilterChanged);
            Departments = new SmartCollection<Department>();
        }

        /// <summary>
        /// The stats are loaded before returning false.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            SetDateRangeToToday();
            await LoadStats();
            return false;
        }

        /// <summary>
        /// A failure in any step, including the exception GetSalesAppointments throws on a bad
        /// response, is logged with a generic message. IsLoadingData is cleared afterwards whether
        /// or not a step failed.
        /// </summary>
        async Task LoadStats()
        {
            try
            {
                IsLoadingData = true;
                if(DepartmentFilter != null)
                {
                    await GetDeskLogStatsByDept(DepartmentFilter.id);
                }
                else
                {
                    await GetDeskLogDepts();
                }
                await GetSalesAppointments();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(LoadStats)), string.Format(ExceptionMessages.GenericExceptionFormat, "load the stats"), true));
            }
            IsLoadingData = false;
        }

        async Task GetDeskLogDepts()
        {
            DefaultResponse<Department> response = await departmentEndpoint.GetAsync();
            // With no response or no results, the earlier list (empty at first) is kept, so the
            // picker still holds at least the "All Departments" entry.
            if (response?.Results != null)
            {
                departments = response.Results.ToList();

            }
            List<Department> deptList = new List<Department>();
            // This synthetic entry uses id 0, which GetDeskLogStatsByDept takes as a request for
            // company-wide statistics.
            deptList.Add(new Department { Name = "All Departments", id = 0 });
            foreach (Department department in departments)
            {
                deptList.Add(department);
            }
            Departments.Reset(deptList);
            // The first item is always the synthetic "All Departments" entry, so the chained call
            // below runs the company-wide query.
            DepartmentFilter = Departments.FirstOrDefault();

            await GetDeskLogStatsByDept(DepartmentFilter.id);
        }

        async Task GetDeskLogStatsByDept(int deptId)
        {
            // Id 0 switches to the query keyed by the current user's company and child company
            // instead of a department.
            if (deptId == 0)
            {
                await GetDeskLogStats();
                return;
            }
            var query = new DesklogStatisticsDepartmentQuery() { DeptId = deptId, StartDate = startDate, EndDate = endDate };
            DefaultResponse<DesklogStatisticsFull> response = await desklogEntriesEndpoint.GetAsync(query);
            // A null response leaves the previous DesklogStats on screen.
            if (response != null)
            {
                DesklogStats = response.Result;
            }
        }
        async Task GetDeskLogStats()
        {
            var query = new DesklogStatisticsFullQuery()
            {
                CompanyId = ClientService.CurrentUser.CurrentCompanyId,
                ChildCompanyId = ClientService.CurrentUser.CurrentChildCompanyId,
                StartDate = startDate,
                EndDate = endDate
            };
            DefaultResponse<DesklogStatisticsFull> response = await desklogEntriesEndpoint.GetAsync(query);
            if (response != null)
            {
                DesklogStats = response.Result;
            }
        }

        async Task GetSalesAppointments()
        {
            var query = new AppointmentQuery()
            {
                StartDate = startDate,
                EndDate = endDate
            };
            DefaultResponse<SalesAppointment> response = await salesAppointmentEndpoint.GetAsync(query);
            // Anything other than a successful response with results throws, and LoadStats logs
            // it.
            if (response?.Success == true && response.Results != null)
            {

                // The counters are zeroed before the tally because they accumulate with +=.
                // TotalAppts and SetAppts are assigned outright at the end.
                SetAppts = 0;
                ConfirmedAppts = 0;
                CompletedAppts = 0;
                NoShowAppts = 0;
                OverDueAppts = 0;
                SoldAppts = 0;

                List<int> countedIDs = new List<int>();
                appointments = response.Results.ToList();
                // Without SeeAllAppointments, only appointments whose Salesperson equals the
                // current user's "LastName, FirstName" are kept.
                if (!PermissionService.HavePermissionImpersonatedUser(Permissions.SeeAllAppointments))
                {
                    //filter by current user
                    appointments = appointments.FindAll(a => a.Salesperson == ClientService.CurrentUser.LastName + ", " + ClientService.CurrentUser.FirstName);
                }
                // Only calendar dates are compared, and a missing DueDate becomes DateTime's
                // default date, so it falls outside any range. For Today, start and end are both
                // now, so only appointments due on the current day match.
                dateRangeAppts = appointments.FindAll(a => (a.DueDate.GetValueOrDefault().Date >= startDate.Date && a.DueDate.GetValueOrDefault().Date <= endDate.Date));
                // The Set list uses the CreatedToday flag, not the selected range.
                apptsSetAppts = appointments.FindAll(a => a.CreatedToday);

                // The first sold appointment for each OpportunityID counts as sold and completed,
                // and as confirmed if confirmed. Later appointments for that opportunity take the
                // else branch. Example: two sold, confirmed, completed appointments with one
                // OpportunityID give Sold 1, Confirmed 2, Completed 2.
                foreach (SalesAppointment appointment in dateRangeAppts)
                {
                    if (appointment.IsSold && !countedIDs.Contains(appointment.OpportunityID))
                    {
                        SoldAppts += appointment.IsSold ? 1 : 0;
                        CompletedAppts += appointment.IsSold ? 1 : 0;
                        ConfirmedAppts += appointment.IsConfirmed ? 1 : 0;

                        countedIDs.Add(appointment.OpportunityID);
                    }
                    else
                    {
                        NoShowAppts += appointment.IsNoShow ? 1 : 0;
                        ConfirmedAppts += appointment.IsConfirmed ? 1 : 0;
                        // An appointment counts as completed here only if it is completed and not
                        // a no-show, the same test the "Shown" list applies.
                        CompletedAppts += appointment.IsNoShow || !appointment.IsCompleted ? 0 : 1;
                        OverDueAppts += appointment.IsOverDue ? 1 : 0;
                    }
                }
                // The total counts every in-range appointment, including repeats for the same
                // opportunity.
                TotalAppts = dateRangeAppts.Count;
                SetAppts = apptsSetAppts.Count;
            }
            else
            {
                throw new Exception("There was an unknown exception while trying to retrieve the sales appointments.");
            }
        }
        /// <summary>
        /// Picker handler. Id 0 or the "All Departments" name routes to the company-wide query.
        /// Only the statistics are re-queried; the appointment counts are left as they are.
        /// </summary>
        async void DepartmentFilterChanged(Department dept)
        {
            IsLoadingData = true;
            if (dept.Name.Equals("All Departments") || dept.id == 0)
            {
                await GetDeskLogStats();
            }
            else
            {
                await GetDeskLogStatsByDept(dept.id);
            }

            IsLoadingData = false;

        }
        /// <summary>
        /// A parameter that is not a number parses to 0 and, like any value not above zero, opens
        /// nothing.
        /// </summary>
        async void DesklogEntryClicked(string DesklogType)
        {
            long.TryParse(DesklogType, out long statID);
            if (statID > 0)
            {
                await OpenDesklogEntryView(statID);
            }
        }
        async void AppointmentEntryClicked(string AppointmentType)
        {
            if (!string.IsNullOrEmpty(AppointmentType))
            {
                await OpenAppointmentItemView(AppointmentType);
            }
        }
        /// <summary>
        /// The current range and DepartmentFilter id are passed on so the entry page covers the
        /// same slice as the figures shown.
        /// </summary>
        async Task OpenDesklogEntryView(long statisticsType)
        {
            await NavigationService.PushPage(PageModelHelper
                .ResolvePageModel<DeskLogEntryPageModel, DesklogEntry>(new DesklogEntry { StatisticsType = statisticsType, StartDate = startDate, EndDate = endDate, DeptFilterId = DepartmentFilter.id }, true));
        }
        async Task OpenAppointmentItemView(string filter)
        {
            // Nothing opens until appointments have loaded at least once.
            if (dateRangeAppts == null || apptsSetAppts == null)
                return;
            var args = new AppointmentsPageModel.InitArgs { Filter = filter };

            // "Sold" lists every sold appointment without the per-opportunity dedup, so it can be
            // longer than SoldAppts. A filter string not listed leaves Appointments unset, yet the
            // page is still pushed.
            switch (filter)
            {
                case "All":
                    args.Appointments = dateRangeAppts;
                    break;
                case "Confirmed":
                    args.Appointments = dateRangeAppts.FindAll(a => a.IsConfirmed);
                    break;
                case "Sold":
                    args.Appointments = dateRangeAppts.FindAll(a => a.IsSold);
                    break;
                case "Shown":
                    args.Appointments = dateRangeAppts.FindAll(a => !a.IsNoShow && a.IsCompleted);
                    break;
                case "No Show":
                    args.Appointments = dateRangeAppts.FindAll(a => a.IsNoShow);
                    break;
                case "Overdue":
                    args.Appointments = dateRangeAppts.FindAll(a => a.IsOverDue);
                    break;
                case "Set":
                    args.Appointments = apptsSetAppts;
                    break;
            }
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<AppointmentsPageModel, AppointmentsPageModel.InitArgs>(args, true));
        }
        /// <summary>
        /// An empty value, or the range already selected, returns without reloading.
        /// </summary>
        async void DateRangeClicked(string dateString)
        {
            if (string.IsNullOrEmpty(dateString)
            || SelectedDateRange.Equals(dateString))
                return;

            if (dateString.Equals("Yesterday"))
            {
                SetDateRangeToYesterday();
            }
            else if (dateString.Equals("Today"))
            {
                SetDateRangeToToday();
            }
            else if (dateString.Equals("MTD"))
            {
                SetDateRangeToMTD();
            }
            // Other values leave the dates unchanged but still reach these notifications and the
            // reload.
            RaisePropertyChanged("TodaySelected");
            RaisePropertyChanged("MTDSelected");
            RaisePropertyChanged("YesterdaySelected");

            await LoadStats();
            return;
        }
        /// <summary>
        /// Both ends fall on the same moment one day back. The appointment filter uses only the
        /// date part, while the statistics queries receive the full DateTime values.
        /// </summary>
        void SetDateRangeToYesterday()
        {
            startDate = DateTime.Now.AddDays(-1);
            endDate = DateTime.Now.AddDays(-1);
            SelectedDateRange = "Yesterday";
        }
        void SetDateRangeToToday()
        {
            startDate = DateTime.Now;
            endDate = DateTime.Now;
            SelectedDateRange = "Today";
        }
        void SetDateRangeToMTD()
        {
            // The range runs from midnight on the first of the current month up to now.
            startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            endDate = DateTime.Now;
            SelectedDateRange = "MTD";
        }
    }
}
