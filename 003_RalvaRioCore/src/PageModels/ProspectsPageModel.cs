/*
 * Loads prospect entries for a date range, keeps those with nliColorId 15 or 18, and exposes the
 * ones whose Status matches the chosen status. Choosing a time range only sets StartDate and
 * EndDate. The new range takes effect on the next load, through InitializeData or RefreshCommand.
 * Choosing a status refilters the entries already loaded without a new request. DesklogEntries
 * holds the last load, and FilteredEntries is a separate list derived from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class ProspectsPageModel : DataAwarePageModel
    {
        private readonly IEndpointService<Prospects> desklogEndpoint;

        public ICommand RefreshCommand { get; set; }

        private DateTime startDate;
        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                startDate = value;
                RaisePropertyChanged("StartDate");
            }
        }

        private DateTime endDate;
        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                endDate = value;
                RaisePropertyChanged("EndDate");
            }
        }

        public SmartCollection<Prospects> DesklogEntries { get; }

        private List<Prospects> filteredEntries;
        public List<Prospects> FilteredEntries
        {
            get { return filteredEntries; }
            set
            {
                filteredEntries = value;
                RaisePropertyChanged("FilteredEntries");
            }
        }

        private string selectedStatus;
        public string SelectedStatus
        {
            get { return selectedStatus; }
            set
            {
                selectedStatus = value;
                RaisePropertyChanged("SelectedStatus");
                // Refilters on every set, including the first one in the constructor, when
                // DesklogEntries is still empty and the result is an empty list.
                FilterEntries();
            }
        }

        private string selectedTimeRange;
        public string SelectedTimeRange
        {
            get { return selectedTimeRange; }
            set
            {
                selectedTimeRange = value;
                RaisePropertyChanged("SelectedTimeRange");
                // Only the dates change here; no reload is started.
                SetDates();
            }
        }

        public List<string> Statuses { get; }

        public List<string> TimeRanges { get; }

        public ProspectsPageModel()
        {
            RefreshCommand = new Command(Refresh);
            desklogEndpoint = ClientService.AppEndpoint<Prospects>("Prospects");

            DesklogEntries = new SmartCollection<Prospects>();

            // Initialize date range to the last 7 days
            StartDate = DateTime.Now.AddDays(-7);
            EndDate = DateTime.Now;

            Statuses = new List<string> { "Active", "Inactive", "Sold" };
            TimeRanges = new List<string> { "7 Days", "MTD", "Prv Mth", "30 Days", "60 Days" };
            // DesklogEntries is created above, so this first filter yields an empty list rather
            // than null.
            SelectedStatus = Statuses[0];
            // SetDates runs from this setter; for "7 Days" it recomputes the same seven-day range
            // with a fresh DateTime.Now, replacing the values set above.
            SelectedTimeRange = TimeRanges[0];
        }

        public override async Task<bool> InitializeData(object initData)
        {
            await LoadDesklogEntries();
            return true;
        }

        public async Task LoadDesklogEntries()
        {
            IsLoadingData = true;

            // The times are widened to whole days. A start of 14:30 becomes 00:00:00 that day, and
            // an end of 09:00 becomes 23:59:59 of its day.
            var query = new ProspectEntriesQuery
            {
                StartDate = StartDate.Date + new TimeSpan(0, 0, 0),
                EndDate = EndDate.Date + new TimeSpan(23, 59, 59)
            };
            var response = await desklogEndpoint.GetAsync(query);

            // On a null response or null Results, the previous entries and filtered list are left
            // as they were.
            if (response != null && response.Results != null)
            {
                // Reset replaces the collection's contents. Null items are dropped here, before
                // FilterEntries reads their Status.
                DesklogEntries.Reset(response.Results.Where(x => x != null && (x.nliColorId == 15 || x.nliColorId == 18)).ToList());
                // A separate list copy of the chosen status, so it does not follow later changes
                // to DesklogEntries until the next load or status choice.
                FilterEntries();
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// The loaded prospects of the chosen status.
        /// </summary>
        private void FilterEntries()
        {
            // The Status comparison is an exact, case-sensitive string match against the chosen
            // value.
            FilteredEntries = DesklogEntries?.Where(x => x.Status == SelectedStatus).ToList();
        }

        /// <summary>
        /// The chosen time range sets the dates that the next load sends.
        /// </summary>
        private void SetDates()
        {
            var today = DateTime.Now;
            var monthStart = new DateTime(today.Year, today.Month, 1);
            // A value not listed below leaves both dates unchanged.
            switch (SelectedTimeRange)
            {
                case "7 Days": StartDate = today.AddDays(-7); EndDate = today; break;
                case "MTD": StartDate = monthStart; EndDate = today; break;
                // The previous month runs from its first day to the day before this month's first
                // day. When today is in January, AddMonths(-1) moves into December of the year
                // before.
                case "Prv Mth": StartDate = monthStart.AddMonths(-1); EndDate = monthStart.AddDays(-1); break;
                case "30 Days": StartDate = today.AddDays(-30); EndDate = today; break;
                case "60 Days": StartDate = today.AddDays(-60); EndDate = today; break;
            }
        }

        /// <summary>
        /// The command needs a void method, so the load is awaited here.
        /// </summary>
        public async void Refresh()
        {
            await LoadDesklogEntries();
        }
    }
}
