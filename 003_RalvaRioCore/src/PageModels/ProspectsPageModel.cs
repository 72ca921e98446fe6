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
    /// <summary>
    /// Loads prospects for the chosen date range and keeps only those with lead colour codes 15 or
    /// 18.
    /// </summary>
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
            // The default window of seven days back to now matches the first time range, "7 Days".
            EndDate = DateTime.Now;

            Statuses = new List<string> { "Active", "Inactive", "Sold" };
            TimeRanges = new List<string> { "7 Days", "MTD", "Prv Mth", "30 Days", "60 Days" };
            // Defaults are the first entry of each list, so reordering a list changes what is
            // preselected.
            SelectedStatus = Statuses[0];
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

            var query = new ProspectEntriesQuery
            {
                StartDate = StartDate + new TimeSpan(0, 0, 0),
                EndDate = EndDate + new TimeSpan(23, 59, 59)
            };
            var bsopData = await desklogEndpoint.GetAsync(query);

            // A null response or result list leaves the previous entries and filter in place.
            if (bsopData != null && bsopData.Results != null)
            {
                // Null rows are dropped before the colour test reads nliColorId.
                DesklogEntries.Reset(bsopData.Results.Where(x => x != null && (x.nliColorId == 15 || x.nliColorId == 18)).ToList());
                // A separate list copy, so it does not follow later changes to DesklogEntries
                // until the next load.
                FilteredEntries = DesklogEntries.ToList();
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// async void so it fits the Command action; reloads with the current StartDate and
        /// EndDate.
        /// </summary>
        public async void Refresh()
        {
            await LoadDesklogEntries();
        }
    }
}
