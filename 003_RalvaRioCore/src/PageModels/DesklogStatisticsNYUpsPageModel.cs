/*
 * Shows the showroom ups of one type, opened from the statistics dashboard. Given a
 * DesklogStatsNyUpsMessage, it takes both the type and the list. Given refresh data, it refilters
 * the new list by the type it already holds, and any other input closes the page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using RalvaRio.Util.Models;
using RalvaRio.Util.Helpers;
using RalvaRio.Core.Models;



namespace RalvaRio.Core.PageModels
{
    public class DesklogStatisticsNYUpsPageModel : DesklogStatsNyBasePageModel
    {
        public string UpType { get; set; }

        public SmartCollection<DesklogStatisticsNYDetail> Ups { get; }

        public override bool IsCompanyNameVisible { get { return true; } }

        public DesklogStatisticsNYUpsPageModel() : base()
        {
            Ups = new SmartCollection<DesklogStatisticsNYDetail>();
        }

        public async override Task<bool> InitializeData(object initData)
        {
            var initUps = initData as DesklogStatsNyUpsMessage;
            var refreshData = initData as DesklogStatsNyMessage.Data;

            if (initData is DesklogStatsNyUpsMessage)
            {
                UpType = initUps.UpType;
                Ups.Reset(initUps.Ups);
            }
            else if (refreshData != null)
            {
                // UpType comes from the earlier initialization. If it was never set, FilterUps
                // returns both categories.
                var upList = DesklogStatisticsNYPageModel.FilterUps(refreshData.Ups, UpType);
                Ups.Reset(upList);
            }
            else
            {
                await NavigationService.PopPage();
            }

            return true;
        }
    }
}
