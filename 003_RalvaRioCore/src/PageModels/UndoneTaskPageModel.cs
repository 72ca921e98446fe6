/*
 * Fills UndoneTasks from init data. An InitArgs supplies a ready list plus a filter type, which is
 * stored. A Data payload is instead filtered through
 * DesklogStatisticsNYPageModel.GetUndoneTaskList with the filter type kept from an earlier
 * InitArgs.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static RalvaRio.Core.Models.DesklogStatsNyMessage;

namespace RalvaRio.Core.PageModels
{
    public class UndoneTaskPageModel : DesklogStatsNyBasePageModel
    {
        IEndpointService<Activity> activityEndpoint;

        public SmartCollection<TodayTask> UndoneTasks { get; }
        private string filterType { get; set; }

        #region Constructos & Disposal
        public UndoneTaskPageModel()
        {
            UndoneTasks = new SmartCollection<TodayTask>();
            activityEndpoint = ClientService.AppEndpoint<Activity>("Activities");
        }

        public override bool IsCompanyNameVisible => true;

        #endregion

        /// <summary>
        /// Carries a prepared task list and the filter type kept for later Data refreshes.
        /// </summary>
        public class InitArgs
        {
            public List<TodayTask> TodayTasks { get; set; }
            public string FilterType { get; set; }
        }

        #region Public Methods
        public override Task<bool> InitializeData(object initData)
        {
            var data = initData as InitArgs;
            var param = initData as Data;
            if (data != null)
            {
                filterType = data.FilterType;
                UndoneTasks.Reset(data.TodayTasks);
            }
            else if (param != null)
            {
                // filterType is still null here unless an InitArgs call came first.
                UndoneTasks.Reset(DesklogStatisticsNYPageModel.GetUndoneTaskList(param.TodayTasks, filterType));
            }

            // Any other init data leaves the list unchanged, and the result is always true.
            return Task.FromResult(true);
        }
        #endregion
    }
}
