/*
 * Loads desk log entries for the date range, statistics type and department handed over on
 * navigation, and shows them in a bindable list. InitializeData copies those filters from the
 * incoming DesklogEntry and sets a display label from the statistics type. It then calls
 * GetDesklogEntries, which queries the "DesklogEntries" endpoint and replaces the list contents on
 * success. Each row's comments command opens a popup bound to a CommentsPopupPageModel for that
 * entry.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.Services;
using Briretec.Mobile.Modules.Home.Queries;
using Xamarin.Forms;
using RalvaRio.Core.PageModels;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Desk log entry page model.
    /// </summary>
    public class DeskLogEntryPageModel : DataAwarePageModel
    {
        /// <summary>
        /// Defaults run from midnight on day 1 of the current month to now. For example, at 10:00
        /// on the 15th the range is the 1st 00:00 to the 15th 10:00. GetDesklogEntries is only
        /// reached after InitializeData overwrites these fields, so the defaults never reach a
        /// query here.
        /// </summary>
        private DateTime startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        private DateTime endDate = DateTime.Now;
        private IEndpointService<DesklogEntry> desklogEndpoint;
        private int deptFilterId;

        // This must be received from last page
        private long statisticsType;
        private string statisticsTypeString;
        public override bool IsCompanyNameVisible => true;

        public string StatisticsTypeString
        {
            get => statisticsTypeString;

            set
            {
                statisticsTypeString = value;
                RaisePropertyChanged(nameof(StatisticsTypeString));
            }
        }

        private ICommand commentsImageClickCommand;
        public ICommand CommentsImageClickCommand
        {
            get => commentsImageClickCommand;
            set
            {
                commentsImageClickCommand = value;
                RaisePropertyChanged(() => CommentsImageClickCommand);
            }
        }

        public SmartCollection<DesklogEntry> DesklogEntryList { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeskLogEntryPageModel"/> class.
        /// </summary>
        public DeskLogEntryPageModel()
        {
            // One endpoint instance is created per page model and reused for every load.
            desklogEndpoint = ClientService.AppEndpoint<DesklogEntry>("DesklogEntries");
            DesklogEntryList = new SmartCollection<DesklogEntry>();
            CommentsImageClickCommand = new ExtendedCommand<DesklogEntry>(CommentsImageClicked);
        }

        /// <summary>
        /// Initializes the data.
        /// </summary>
        /// <returns>The data.</returns>
        /// <param name="initData">Init data.</param>
        public override async Task<bool> InitializeData(object initData)
        {
            // Any other initData, including null, sets no filters and loads nothing. The method
            // still returns true, and the list stays empty.
            if (initData is DesklogEntry dataInit)
            {
                this.statisticsType = dataInit.StatisticsType;
                // The label is set before the awaited load, so it can show while data is loading.
                StatisticsTypeString = GetDesklogStatisticType(this.statisticsType);
                this.startDate = dataInit.StartDate;
                this.endDate = dataInit.EndDate;
                this.deptFilterId = dataInit.DeptFilterId;
                await GetDesklogEntries();
            }
            // Awaiting Task.FromResult(true) just yields true; initialization reports success
            // whether or not the query returned data.
            return await Task.FromResult(true);
        }

        private async Task GetDesklogEntries()
        {
            // The loading flag brackets the request so bound indicators reflect the fetch.
            IsLoadingData = true;
            var query = new DesklogEntryQuery
            {
                StartDate = startDate,
                EndDate = endDate,
                StatisticsType = statisticsType,
                DeptId = deptFilterId
            };

            var temp = await desklogEndpoint.GetAsync(query);
            // A null or failed response leaves the previous list contents untouched, and the flag
            // is still cleared afterwards.
            if (temp != null && !temp.RequestFailed)
            {
                // Reset replaces the whole collection rather than appending, so repeated loads do
                // not duplicate rows.
                DesklogEntryList.Reset(temp.Results);
            }
            IsLoadingData = false;
        }

        /// <summary>
        /// This is async void because it runs as a command handler. ExtendedCommand passes in the
        /// entry whose comments image was tapped.
        /// </summary>
        private async void CommentsImageClicked(DesklogEntry entry)
        {
            var page = new CommentsPopup();

            var viewModel = new CommentsPopupPageModel(entry);

            // The popup gets its own page model built from the tapped entry rather than sharing
            // this one.
            page.BindingContext = viewModel;

            await NavigationService.PushPopUpPage(page);
        }

        /// <summary>
        /// Gets the desklog statistic type.
        /// </summary>
        /// <returns>The desklog statistic type.</returns>
        /// <param name="statType">Stat type.</param>
        private string GetDesklogStatisticType(long statType)
        {
            // Any value not listed below falls back to "Desklog", including 0. Values are matched
            // exactly, so a combination such as 3 (1 | 2) also gets the fallback.
            string toReturn = "Desklog";

            switch (statType)
            {
                case 1L: toReturn = "Sold"; break;
                case 2L: toReturn = "Sold New"; break;
                case 4L: toReturn = "Sold Used"; break;

                case 16L: toReturn = "Showroom Sold"; break;
                case 8L: toReturn = "Showroom Ups"; break;
                // Each case is a single power of two; for example, 134217728 is 2^27. Several
                // values, such as 2147483648 and above, exceed int.MaxValue, which is why the type
                // is long.
                case 134217728L: toReturn = "Showroom Sold New"; break;
                case 268435456L: toReturn = "Showroom Sold Used"; break;

                case 512L: toReturn = "Internet Ups"; break;
                case 1024L: toReturn = "Internet Sold"; break;
                case 536870912L: toReturn = "Internet Sold New"; break;
                case 1073741824L: toReturn = "Internet Sold Used"; break;

                case 2048L: toReturn = "Phone Ups"; break;
                case 4096L: toReturn = "Phone Sold"; break;
                case 2147483648L: toReturn = "Phone Sold New"; break;
                case 4294967296L: toReturn = "Phone Sold Used"; break;

                case 8192L: toReturn = "Campaign Ups"; break;
                case 16384L: toReturn = "Campaign Sold"; break;
                case 8589934592L: toReturn = "Campaign Sold New"; break;
                case 17179869184L: toReturn = "Campaign Sold Used"; break;

                case 32768L: toReturn = "Be Backs"; break;
                case 262144L: toReturn = "Write Ups"; break;
                case 524288L: toReturn = "Demos"; break;
                case 1048576L: toReturn = "Appraisals"; break;
                case 2097152L: toReturn = "Turnover"; break;
                case 4194304L: toReturn = "Over Minutes"; break;
            }

            return toReturn;
        }
    }
}
