/*
 * Lists overdue tasks with a picker that narrows them to one sales person. InitializeData loads
 * the tasks, sorted by due date, into both OverdueTasks and the cached OriginalOverdueTasks. It
 * then loads the employees and builds picker entries only for people who have tasks, each labelled
 * with their count and placed behind an "All" entry. Choosing an entry in SalesPeopleFilter
 * rebuilds OverdueTasks from the cached list, so filtering needs no further service calls. A
 * refresh through the base class reruns both loads and ignores the message data.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static RalvaRio.Util.Helpers.Constants.Logging;

namespace RalvaRio.Core.PageModels
{
    public class DesklogStatsNyOverduePageModel : DesklogStatsNyBasePageModel
    {
        #region Services

        IEndpointService<TodayTask> overdueEndpoint;
        IEndpointService<SalesPerson> salesPersonEndpoint;

        #endregion Services

        #region Properties

        public override bool IsCompanyNameVisible => true;

        public SmartCollection<TodayTask> OverdueTasks { get; }

        public List<TodayTask> OriginalOverdueTasks { get; set; }
        public List<SalesPerson> OriginalSalesPeople { get; set; }
        public SmartCollection<PickerWithLabelItem> SalesPeople { get; }
        private PickerWithLabelItem salesPeopleFilter { get; set; }
        public PickerWithLabelItem SalesPeopleFilter
        {
            get => salesPeopleFilter;
            set
            {
                salesPeopleFilter = value;
                RaisePropertyChanged();
                if(salesPeopleFilter != null)
                {
                    FilterOverdueTasks();
                }
            }
        }


        #endregion Properties

        public DesklogStatsNyOverduePageModel()
        {
            overdueEndpoint = ClientService.AppEndpoint<TodayTask>("Oldest200OverdueTasks");
            OverdueTasks = new SmartCollection<TodayTask>();

            salesPersonEndpoint = ClientService.AppEndpoint<SalesPerson>("EmployeesBasic");
            SalesPeople = new SmartCollection<PickerWithLabelItem>();
        }

        #region Life Cycle

        /// <summary>
        /// Tasks must load before sales people, because FilterSalesPeople counts tasks from
        /// OverdueTasks. At this point that collection holds the full unfiltered list.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            await LoadTasks();
            await GetSalesPeople();
            return true;
        }

        #endregion Life Cycle

        #region Service Calls
        private async Task LoadTasks()
        {
            try
            {
                IsLoadingData = true;
                var result = await overdueEndpoint.GetAsync();

                if (result != null && result.Results != null)
                {
                    // The displayed list and OriginalOverdueTasks are both sorted by due date, so
                    // picking a filter keeps the sorted order.
                    OverdueTasks.Reset(result.Results.OrderBy(x => x.DueDate));
                    OriginalOverdueTasks = result.Results.OrderBy(x => x.DueDate).ToList();
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the overdue tasks")));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        private async Task GetSalesPeople()
        {
            try
            {
                IsLoadingData = true;
                var result = await salesPersonEndpoint.GetAsync();

                // If the request failed, OriginalSalesPeople keeps its previous value and the
                // picker is rebuilt from that.
                if (result != null && !result.RequestFailed)
                {
                    OriginalSalesPeople = result.Results.ToList();
                }

                FilterSalesPeople();
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the sales people")));
            }
            finally
            {
                IsLoadingData = false;
            }
        }


        #endregion Service Calls

        /// <summary>
        /// Builds the picker from OriginalSalesPeople and skips anyone with no tasks. For example,
        /// A with 3 tasks, B with 0 and C with 2 give "All Tasks ( 5)", "A (3)" and "C (2)", with
        /// KeyId set to "All" or to the person's id.
        /// </summary>
        private void FilterSalesPeople()
        {
            var tempDict = new Dictionary<SalesPerson, int>();
            int allCount = 0;
            foreach (var person in OriginalSalesPeople)
            {
                var count = OverdueTasks.Where(x => x.UserId == person.id).Count();
                if (count > 0)
                {
                    allCount += count;
                    tempDict.Add(person, count);
                }
            }

            var tempList = tempDict.Select(r => new PickerWithLabelItem()
            {
                Key = r.Key.FullName,
                DisplayText = r.Key.FullName + " (" + r.Value.ToString() + ")",
                KeyId = r.Key.id.ToString()
            }).ToList();

            tempList.Insert(0, new PickerWithLabelItem()
            {
                DisplayText = "All Tasks ( " + allCount.ToString() + ")",
                KeyId = "All"
            });

            // Setting the filter to null here does not trigger filtering, because the setter only
            // filters on a non-null value.
            defaultItem = null;
            SalesPeopleFilter = null;

            SalesPeople.Reset(tempList);
            defaultItem = SalesPeople.FirstOrDefault();

            // The "All" entry is always inserted, so this selects it, and the setter then resets
            // OverdueTasks to the full cached list.
            if (SalesPeople.Count > 0 && defaultItem != null)
            {
                SalesPeopleFilter = SalesPeople.FirstOrDefault(x => x.KeyId == defaultItem.KeyId);
            }
        }

        /// <summary>
        /// Holds the first picker entry between rebuilding SalesPeople and selecting it; nothing
        /// else reads it.
        /// </summary>
        private PickerWithLabelItem defaultItem;

        private void FilterOverdueTasks()
        {

            // The "All" entry shows every cached task. Any other entry keeps the tasks whose
            // UserId, as a string, equals the KeyId built from person.id.ToString(), in the cached
            // due-date order.
            if (SalesPeopleFilter.KeyId == "All")
            {
                OverdueTasks.Reset(OriginalOverdueTasks);
            }

            else
            {
                var filtered = OriginalOverdueTasks.Where(x => x.UserId.ToString() == SalesPeopleFilter.KeyId);
                OverdueTasks.Reset(filtered);
            }

        }


    }
}
