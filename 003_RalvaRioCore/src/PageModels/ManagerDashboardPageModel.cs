/*
 * Fills a manager dashboard from JSON resources embedded in the assembly that defines
 * DesklogEntry: desk-log entries, department organizer items and sales appointments.
 * InitializeData selects the Today range and calls LoadStats, which reads the desk log, derives
 * sold sub-status counts and activity totals, and then sums front and back gross from the loaded
 * entries. The date-range command switches the stored range label and dates, raises change
 * notifications for the three selection flags and reloads everything. A resource that is not found
 * is skipped, and its collections are left unchanged.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class ManagerDashboardPageModel : DataAwarePageModel
    {
        #region Endpoints
        private IEndpointService<DesklogEntry> desklogEndpoint;
        #endregion

        #region Private Properties
        private ManagerDashboardStats grossStats;
        /// <summary>
        /// Holds "Today", "Yesterday" or "MTD". It is null until InitializeData runs, and both the
        /// selection flags and DateRangeClicked call Equals on it, so they depend on that call
        /// having happened first.
        /// </summary>
        private string SelectedDateRange;
        #endregion

        #region Collections
        public SmartCollection<DesklogEntry> DesklogEntryList { get; }
        public SmartCollection<LabeledTotal> SoldStatuses { get; }
        public SmartCollection<LabeledTotal> OpenActivitiesByDepartment { get; }
        public SmartCollection<LabeledTotal> OpenActivitiesByType { get; }
        #endregion

        #region Public Properties
        public ManagerDashboardStats GrossStats
        {
            get
            {
                return grossStats;
            }
            set
            {
                grossStats = value;
                RaisePropertyChanged(nameof(GrossStats));
            }
        }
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
        #endregion

        #region Commands
        public ICommand DateRangeClickedCommand { get; }
        #endregion

        #region Date Range Values
        /// <summary>
        /// Midnight on the 1st of the month in which the page model was constructed; each
        /// SetDateRange method replaces it.
        /// </summary>
        private DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        private DateTime endDate = DateTime.Now;
        #endregion

        #region Constructor
        public ManagerDashboardPageModel()
        {
            desklogEndpoint = ClientService.AppEndpoint<DesklogEntry>("DesklogEntries");

            DateRangeClickedCommand = new Command<string>(DateRangeClicked);

            DesklogEntryList = new SmartCollection<DesklogEntry>();
            SoldStatuses = new SmartCollection<LabeledTotal>();
            OpenActivitiesByDepartment = new SmartCollection<LabeledTotal>();
            OpenActivitiesByType = new SmartCollection<LabeledTotal>();
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Loads synchronously and then returns an already completed task with false; none of the
        /// loading work is awaited.
        /// </summary>
        public override Task<bool> InitializeData(object initData)
        {
            SetDateRangeToToday();
            LoadStats();

            return Task.FromResult(false);
        }
        #endregion

        #region Commands
        /// <summary>
        /// Ignores empty strings and clicks on the range already selected, so repeated taps do not
        /// reload. An unknown non-empty string changes no dates but still raises the flags and
        /// reloads.
        /// </summary>
        private void DateRangeClicked(string dateString)
        {
            if (!string.IsNullOrEmpty(dateString) && !SelectedDateRange.Equals(dateString))
            {
                if (dateString.Equals("Yesterday"))
                    SetDateRangeToYesterday();
                else if (dateString.Equals("Today"))
                    SetDateRangeToToday();
                else if (dateString.Equals("MTD"))
                    SetDateRangeToMTD();

                RaisePropertyChanged(nameof(TodaySelected));
                RaisePropertyChanged(nameof(MTDSelected));
                RaisePropertyChanged(nameof(YesterdaySelected));
                LoadStats();
            }
        }
        #endregion

        #region Private Methods
        private void SetDateRangeToYesterday()
        {
            // Both bounds are the same moment one day back, keeping the current time of day rather
            // than midnight.
            startDate = DateTime.Now.AddDays(-1);
            endDate = DateTime.Now.AddDays(-1);
            SelectedDateRange = "Yesterday";
        }

        private void SetDateRangeToToday()
        {
            startDate = DateTime.Now;
            endDate = DateTime.Now;
            SelectedDateRange = "Today";
        }

        private void SetDateRangeToMTD()
        {
            startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            endDate = DateTime.Now;
            SelectedDateRange = "MTD";
        }

        /// <summary>
        /// GetDesklogEntries must run first, because CalculateGrossStats sums whatever
        /// DesklogEntryList holds at the moment it is called.
        /// </summary>
        private void LoadStats()
        {
            IsLoadingData = true;

            GetDesklogEntries();

            CalculateGrossStats();

            IsLoadingData = false;
        }

        private void GetDesklogEntries()
        {
            IsLoadingData = true;

            // If no resource has this exact name the stream is null, and the whole block is
            // skipped.
            System.IO.Stream stream = typeof(DesklogEntry).GetTypeInfo().Assembly.GetManifestResourceStream("RalvaRio.Core.MockData.DesklogEntries.json");
            string text = "";

            if (stream != null)
            {
                using (var reader = new System.IO.StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }

                var desklog = JsonConvert.DeserializeObject<List<DesklogEntry>>(text);

                DesklogEntryList.Reset(desklog);

                // Lists each sub-status of sold entries once; each total then counts entries
                // anywhere in the list that share that sub-status. Sold entries with sub-statuses
                // X, X, Y give X = 2 and Y = 1 when no unsold entry shares them.
                var statuses = DesklogEntryList.Where(x => x.Status == "Sold").Select(y => y.SubStatus).Distinct().ToList();

                List<LabeledTotal> labeledTotals = new List<LabeledTotal>();

                foreach (var status in statuses)
                {
                    int entries = DesklogEntryList.Where(x => x.SubStatus == status).Count();

                    labeledTotals.Add(new LabeledTotal
                    {
                        Title = status,
                        Total = entries
                    });
                }

                SoldStatuses.Reset(labeledTotals);

                // The activity and appointment resources are read only when the desk-log resource
                // was found.
                CalculateActivityStats();

                CalculateAppointmentStats();
            }

            IsLoadingData = false;
        }

        private void CalculateActivityStats()
        {
            System.IO.Stream stream = typeof(OrganizerItem).GetTypeInfo().Assembly.GetManifestResourceStream("RalvaRio.Core.MockData.DepartmentOrganizer.json");
            string text = "";

            if (stream != null)
            {
                using (var reader = new System.IO.StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }

                var openActivities = JsonConvert.DeserializeObject<List<OrganizerItem>>(text);

                // Each group's total recounts the full list for its key, which equals the group
                // size: types Call, Call, Email yield Call = 2 and Email = 1.
                OpenActivitiesByType.Reset(openActivities.GroupBy(x => x.ActivityTypeName).Select(y => new LabeledTotal
                {
                    Title = y.Key,
                    Total = openActivities.Where(x => x.ActivityTypeName == y.Key).Count()
                }).ToList());

                OpenActivitiesByDepartment.Reset(openActivities.GroupBy(x => x.DeptType).Select(y => new LabeledTotal
                {
                    Title = y.Key,
                    Total = openActivities.Where(x => x.DeptType == y.Key).Count()
                }).ToList());
            }
        }

        private void CalculateAppointmentStats()
        {
            System.IO.Stream stream = typeof(SalesAppointment).GetTypeInfo().Assembly.GetManifestResourceStream("RalvaRio.Core.MockData.SalesAppointments.json");
            string text = "";

            if (stream != null)
            {
                using (var reader = new System.IO.StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }

                var openAppointments = JsonConvert.DeserializeObject<List<SalesAppointment>>(text);

                // Builds one total per distinct appointment status, counted the same way as the
                // sold sub-statuses.
                var statuses = openAppointments.Select(x => x.AppointmentStatus).Distinct().ToList();
                List<LabeledTotal> labeledTotals = new List<LabeledTotal>();

                foreach (var status in statuses)
                {
                    int entries = openAppointments.Where(x => x.AppointmentStatus == status).Count();

                    labeledTotals.Add(new LabeledTotal
                    {
                        Title = status,
                        Total = entries
                    });
                }

                var myList = openAppointments.Where(x => x.IsCompleted == false).ToList();
            }
        }

        private void CalculateGrossStats()
        {
            decimal newTotalFront = 0;
            decimal newTotalBack = 0;
            decimal usedTotalFront = 0;
            decimal usedTotalBack = 0;

            // Only entries whose Status is exactly "Sold" count. NewUsed "New" goes to the new
            // totals, and any other value, including null, goes to the used totals. A sold New
            // entry with front 1000 and back 500 plus a sold Used entry with front 200 and back 0
            // give 1000, 500, 200 and 0.
            foreach (var entry in DesklogEntryList)
            {
                if (entry.Status == "Sold")
                {
                    if (entry.NewUsed == "New")
                    {
                        newTotalFront += entry.FrontGross;
                        newTotalBack += entry.BackGross;
                    }
                    else
                    {
                        usedTotalFront += entry.FrontGross;
                        usedTotalBack += entry.BackGross;
                    }
                }
            }

            GrossStats = new ManagerDashboardStats(newTotalFront, newTotalBack, usedTotalFront, usedTotalBack);
        }
        #endregion
    }
}
