/*
 * Shows recent prospects for one employee over a chosen date range. The constructor builds three
 * preset ranges and selects the first one. InitializeData then loads the employee dropdown,
 * selects the current user, and only after that runs the first prospect query. Changing the
 * employee or the range afterwards reloads through LoadProspects, whose guards keep queries from
 * running during setup or without an employee and both dates.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RalvaRio.Util.PageModels;
using RalvaRio.Util;
using RalvaRio.Core.Models;
using RalvaRio.Core.Rules;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Models;
using RalvaRio.Util.Helpers;
using System.Windows.Input;
using RalvaRio.Util.ServiceInterfaces;
using System.Linq;
using EmployeeListItem = RalvaRio.Util.Models.EmployeeListItem;

namespace RalvaRio.Core.PageModels
{
    public class RecentlyActionedCustomerPageModel : DataAwarePageModel
    {
        public ICommand LoadProspectsCommand { get; set; }
        public SmartCollection<EmployeeListItem> Employees { get; }
        public SmartCollection<RecentProspect> RecentProspects { get; }

        public SmartCollection<AppraisalDate> DateList { get; set; }

        private AppraisalDate selectedDate;
        /// <summary>
        /// Reacts only when a different range is chosen. SetDates is started without being awaited,
        /// so the setter returns before the reload finishes.
        /// </summary>
        public AppraisalDate SelectedDate
        {
            get { return selectedDate; }
            set
            {
                if (selectedDate != value)
                {
                    selectedDate = value;
                    RaisePropertyChanged($"SelectedDate");
                    SetDates();
                }
            }
        }

        private DateTime startDate;
        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                startDate = value;
                RaisePropertyChanged($"StartDate");
            }

        }
        private DateTime endDate;
        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                endDate = value;
                RaisePropertyChanged($"EndDate");
            }
        }


        private IEndpointService<EmployeeListItem> employeeListEndpoint;
        private IEndpointService<RecentProspect> recentProspectsEndpoint;

        private EmployeeListItem selectedEmployee;
        /// <summary>
        /// Unlike SelectedDate there is no equality check, so every assignment, even of the same
        /// employee, starts a reload that is not awaited.
        /// </summary>
        public EmployeeListItem SelectedEmployee
        {
            get
            {
                return selectedEmployee;
            }
            set
            {
                selectedEmployee = value;
                RaisePropertyChanged($"SelectedEmployee");
                LoadProspects();
            }
        }

        public RecentlyActionedCustomerPageModel()
        {
            employeeListEndpoint = ClientService.AppEndpoint<EmployeeListItem>(EndpointAppTypes.EmployeeList.ToString());
            recentProspectsEndpoint = ClientService.AppEndpoint<RecentProspect>(EndpointAppTypes.RecentProspects.ToString());

            LoadProspectsCommand = new ExtendedCommand(ReloadProspects);

            Employees = new SmartCollection<EmployeeListItem>();
            RecentProspects = new SmartCollection<RecentProspect>();

            InitDateList();
        }

        private bool isLoaded;

        /// <summary>
        /// isLoaded stays false while the employees load, so the reload triggered by setting
        /// SelectedEmployee returns early. The explicit call afterwards then runs the first query
        /// exactly once.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            isLoaded = false;
            await LoadEmployees();
            isLoaded = true;

            await LoadProspects();

            return true;
        }

        // Dropdown list
        private async Task<bool> LoadEmployees()
        {
            // Users passing any of the three UserRules checks see every employee, and everyone
            // else sees only their own entry. The current user becomes the selection, or null if
            // absent, which makes LoadProspects skip. A null response leaves the list untouched,
            // and the method returns true whenever it completes.
            var response = await employeeListEndpoint.GetAsync();

            if (response != null && response.Results != null)
            {
                if (UserRules.IsManager() || UserRules.IsBriretecSpecialist() || UserRules.IsWeblinkSpecialist())
                {
                    Employees.Reset(response.Results);
                }
                else
                {
                    Employees.Reset(response.Results.Where(x => x.Id == ClientService.CurrentUser.CurrentUserId));
                }

                SelectedEmployee = Employees.FirstOrDefault(x => x.Id == ClientService.CurrentUser.CurrentUserId);
            }

            return true;
        }

        // List Data
        private void InitDateList()
        {
            // Ranges are computed once from the clock at construction and stay fixed while the
            // page lives; if now is day 15 of a month, MTD runs from day 1 at midnight to now.
            // Selecting the first entry runs SetDates, whose load returns early since isLoaded is
            // still false.
            DateList = new SmartCollection<AppraisalDate>
            {
                new AppraisalDate("Last 7 Days",DateTime.Now.AddDays(-7), DateTime.Now),
                new AppraisalDate("MTD", new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), DateTime.Now),
                new AppraisalDate("Last 30 Days", DateTime.Now.AddDays(-30), DateTime.Now),
            };

            SelectedDate = DateList[0];
        }

        private async void ReloadProspects()
        {
            await LoadProspects();
        }

        /// <summary>
        /// DateTime.MinValue in either date means that date has not been set yet, so no query runs.
        /// </summary>
        private async Task LoadProspects()
        {
            if (!isLoaded || loadingDates || startDate == DateTime.MinValue || endDate == DateTime.MinValue) return;
            if (SelectedEmployee == null) return;

            var search = new RecentProspectSearch
            {
                UserId = SelectedEmployee.Id,
                StartDate = StartDate,
                EndDate = EndDate
            };

            var response = await recentProspectsEndpoint.PutOAsync(search);

            if (response != null && response.Results != null)
            {
                RecentProspects.Reset(response.Results);
            }
        }

        // When you select date from dropdown
        private async Task SetDates()
        {
            if (SelectedDate == null) return;

            // loadingDates covers both assignments, so any LoadProspects call made while it is set
            // returns without querying a half-updated range. The load at the end then uses both
            // new dates.
            loadingDates = true;

            StartDate = SelectedDate.StartDate;
            EndDate = SelectedDate.EndDate;

            loadingDates = false;

            await LoadProspects();
        }
        private bool loadingDates = false;

    }
}
