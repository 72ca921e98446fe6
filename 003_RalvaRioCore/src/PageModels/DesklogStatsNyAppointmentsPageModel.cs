/*
 * Shows a list of sales appointments handed over on first navigation and rebuilds it when a
 * refresh message arrives. The first InitializeData call receives InitArgs and stores the filter
 * type and date range. Later calls come from the base class refresh callback with
 * DesklogStatsNyMessage.Data, and the stored filter and range are applied again to the fresh
 * appointments. Any other argument pops the page.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvaRio.Core.PageModels
{
    public class DesklogStatsNyAppointmentsPageModel : DesklogStatsNyBasePageModel
    {
        #region Properties

        public override bool IsCompanyNameVisible => true;

        private List<SalesAppointments> appointments;
        public List<SalesAppointments> Appointments
        {
            get => appointments;
            set
            {
                appointments = value;
                RaisePropertyChanged();
            }
        }

        #endregion Properties

        #region Fields

        private string filterType { get; set; }
        private DateTime startDate { get; set; }
        private DateTime endDate { get; set; }

        #endregion Fields

        #region Life Cycle

        /// <summary>
        /// The refresh branch relies on the init branch having run first, because filterType,
        /// startDate and endDate are only assigned there; until then they hold null and
        /// DateTime.MinValue.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            var init = initData as InitArgs;
            var refresh = initData as DesklogStatsNyMessage.Data;
            if(init != null)
            {
                Appointments = init.Appointments;

                filterType = init.FilterType;
                startDate = init.StartDate;
                endDate = init.EndDate;
            }

            else if(refresh != null)
            {
                Appointments = DesklogStatisticsNYPageModel.GetSelectedAppointments(refresh.Appointments, filterType, startDate, endDate);
            }

            else
            {
                await NavigationService.PopPage();
            }
            return true;
        }
        #endregion Life Cycle

        public class InitArgs
        {
            #region Properties

            public List<SalesAppointments> Appointments { get; set; }
            public string FilterType { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }

            #endregion Properties
        }
    }
}
