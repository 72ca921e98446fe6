/*
 * Loads appraisal log entries from a remote endpoint for a chosen date range and shows a filtered
 * view of them on a page. Two collections are kept: AppraisalLogEntries holds the full sorted
 * result of the last successful load, and VisibleAppraisalLogEntries is rebuilt from it by a
 * status filter followed by a search-text filter. InitializeData must run first: it creates the
 * commands, then fills the status and date pickers, then loads. The load reads SelectedDate, so
 * the date list has to exist by then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
    public class AppraisalLogPageModel : DataAwarePageModel
    {
        /// <summary>
        /// Created in the constructor for the "AppraisalLogEntries" resource and queried on each
        /// load.
        /// </summary>
        IEndpointService<AppraisalLogEntry> appraisalLogEndpoint;
        /// <summary>
        /// Unfiltered source for every filter pass; it keeps its previous contents when a load
        /// fails.
        /// </summary>
        List<AppraisalLogEntry> appraisalLogEntries;
        public List<AppraisalLogEntry> AppraisalLogEntries
        {
            get => appraisalLogEntries;
            set => appraisalLogEntries = value;
        }

        SmartCollection<AppraisalLogEntry> visibleAppraisalLogEntries;
        public SmartCollection<AppraisalLogEntry> VisibleAppraisalLogEntries
        {
            get => visibleAppraisalLogEntries;
            set => visibleAppraisalLogEntries = value;
        }

        SmartCollection<string> statusList;
        public SmartCollection<string> StatusList
        {
            get => statusList;
            set => statusList = value;
        }
        string selectedStatus;

        SmartCollection<AppraisalDate> dateList;
        public SmartCollection<AppraisalDate> DateList
        {
            get => dateList;
            set => dateList = value;
        }
        AppraisalDate selectedDate;

        public System.Windows.Input.ICommand AddEditTradeInClickedCommand { get; set; }
        public System.Windows.Input.ICommand SearchButtonClickedCommand { get; set; }
        public System.Windows.Input.ICommand RefreshCommand { get; set; }
     
        #region Properties

        public string SearchString { get; set; }
        /// <summary>
        /// Setting a status refilters right away, even when the value is unchanged, because there
        /// is no equality check.
        /// </summary>
        public string SelectedStatus
        {
            get => selectedStatus;
            set
            {
                selectedStatus = value;
                FilterByStatus();
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Changing the date range does not reload by itself; the new range is only used on the
        /// next LoadAppraisalLogEntries, for example through RefreshCommand.
        /// </summary>
        public AppraisalDate SelectedDate
        {
            get => selectedDate;
            set
            {
                if (selectedDate != value)
                {
                    selectedDate = value;
                    RaisePropertyChanged();
                }
                   
            }
        }
        #endregion

        public AppraisalLogPageModel()
        {
            AppraisalLogEntries = new List<AppraisalLogEntry>();
            VisibleAppraisalLogEntries = new SmartCollection<AppraisalLogEntry>();
            appraisalLogEndpoint = ClientService.AppEndpoint<AppraisalLogEntry>("AppraisalLogEntries");
        }

        #region Initialize Page

        public override async Task<bool> InitializeData(object initData)
        {
            AddEditTradeInClickedCommand = new Command(AddNewClicked);
            SearchButtonClickedCommand = new Command(SearchButtonClicked);
            RefreshCommand = new Command(Refresh);

            // During setup, choosing "In Showroom" filters the still-empty list from the
            // constructor, so nothing is visible until the load finishes.
            InitStatusList();
            InitDateList();
            await LoadAppraisalLogEntries();
               
            return await Task.FromResult(true);
        }

        void InitStatusList()
        {
            StatusList = new SmartCollection<string>
            {
                "In Showroom",
                "All Vehicles",
                "Pending",
                "Appraised",
                "Won",
                "W/S Buy"
            };
            // The default filter is "In Showroom".
            SelectedStatus = StatusList[0];
        }

        void InitDateList()
        {
            // Despite its name, currentMonth is a date in the previous month, and only its year
            // and month are used. For example, on March 15 it gives Feb 1 and Feb 28 (Feb 29 in a
            // leap year). On January 10 it gives Dec 1 and Dec 31 of the prior year.
            DateTime currentMonth = DateTime.Now.AddMonths(-1);
            DateTime FirstDayLastMonth = new DateTime(currentMonth.Year, currentMonth.Month, 1);
            // The end day is found by stepping from the first of last month to the first of this
            // month and back one day; the result carries no time of day.
            DateTime LastDayMont = new DateTime(currentMonth.Year, currentMonth.Month, FirstDayLastMonth.AddMonths(1).AddDays(-1).Day);
            DateList = new SmartCollection<AppraisalDate>()
            {
                new AppraisalDate("Today",DateTime.Now, DateTime.Now),
                new AppraisalDate("Yesterday",DateTime.Now.AddDays(-1), DateTime.Now.AddDays(-1)),
                new AppraisalDate("Last 3 Days",DateTime.Now.AddDays(-2),DateTime.Now),
                new AppraisalDate("Last 7 Days",DateTime.Now.AddDays(-7),DateTime.Now),
                new AppraisalDate("MTD", new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), DateTime.Now),
                new AppraisalDate("Last 30 Days", DateTime.Now.AddDays(-30), DateTime.Today),
                new AppraisalDate("Last Month", FirstDayLastMonth, LastDayMont),
            };
            SelectedDate = DateList[0];
        }

        #endregion

        #region Load information
        /// <summary>
        /// Declared async void so it can be passed straight to a Command.
        /// </summary>
        public async void Refresh()
        {
            await LoadAppraisalLogEntries();
        }

        public async Task LoadAppraisalLogEntries()
        {
            IsLoadingData = true;
            var appraisalLogQuery = new AppraisalLogQuery { StartDate = SelectedDate.StartDate, EndDate = SelectedDate.EndDate};
            DefaultResponse<AppraisalLogEntry> response = await appraisalLogEndpoint.GetAsync(appraisalLogQuery);

            if (response != null && !response.RequestFailed && response.Results != null)
            {
                // Showroom entries come first, and within each group the newest EntryDate comes
                // first.
                AppraisalLogEntries = new List<AppraisalLogEntry>(response.Results.OrderByDescending(x => x.IsInShowroom).ThenByDescending(x => x.EntryDate).ToList());
                // The visible list is filled with everything first and then narrowed again by
                // FilterByStatus.
                VisibleAppraisalLogEntries.Reset(AppraisalLogEntries);
                FilterByStatus();
            }

            IsLoadingData = false;
        }

        #endregion
        void LoadMockAppraisalLogEntries()
        {
            VisibleAppraisalLogEntries.Reset(JsonConvert.DeserializeObject<List<AppraisalLogEntry>>(AppraisalLogEntry.MockJson));
        }
        #region Commands
        async void AddNewClicked()
        {
            // Opens trade evaluation with no customer, opportunity id 2, and flags for a
            // wholesale-buy appraisal with the vehicle list hidden.
            await this.NavigationService.PushPage(PageModelHelper.ResolvePageModel<TradeEvaluationPageModel, TradeInMessage>(new TradeInMessage { Prospect = new Prospect { Customer = null, Opportunity = new Opportunity { id = 2 }}, FromAppraisal = true, CreateWholesaleBuy = true, ShowVehicleList=false }, true));
        }

        void SearchButtonClicked()
        {
            FilterByStatus();
        }

        #endregion

        #region Filtering
        void FilterByStatus()
        {
            // Status strings must match the entries in InitStatusList exactly, since comparison is
            // by plain string equality.
            if (SelectedStatus == "All Vehicles")
            {
                VisibleAppraisalLogEntries.Reset(AppraisalLogEntries);
            }
            else if (SelectedStatus == "In Showroom")
            {
                VisibleAppraisalLogEntries.Reset(AppraisalLogEntries.Where(x => x.IsInShowroom).ToList());
            }
            else if (SelectedStatus == "W/S Buy")
            {
                // "W/S Buy" entries are those whose Owner is null or empty, not those with a
                // matching Status.
                VisibleAppraisalLogEntries.Reset(AppraisalLogEntries.Where(x => string.IsNullOrEmpty(x.Owner)).ToList());
            }
            else
            {
                // "Pending", "Appraised" and "Won" keep entries whose Status equals the selected
                // text.
                VisibleAppraisalLogEntries.Reset(AppraisalLogEntries.Where(x => x.Status == SelectedStatus).ToList());
            }
            // The search filter always runs after the status filter, so it narrows the status
            // result rather than the full list.
            FilterBySearchString();
        }

        void FilterBySearchString()
        {
            // Matching ignores case by upper-casing both sides. For example, "f150" matches "FORD
            // F150". An empty search leaves the status result unchanged.
            if (!string.IsNullOrEmpty(SearchString))
                VisibleAppraisalLogEntries.Reset(VisibleAppraisalLogEntries.Where(x => x.SearchableObject.ToUpper().Contains(SearchString.ToUpper())).ToList());
        }
        #endregion
    }
}
