/*
 * Loads the history entries for one quote, whose integer id is the initialization data, and shows
 * them in a popup. InitializeData stores the id and awaits GetHistory, which fetches from the
 * QuoteHistory endpoint. GetHistory then sets the flags that choose between the list with
 * instructions and a no-records message. The close command pops the popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants.EndpointResult;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    public class QuoteHistoryPageModel : DataAwarePageModel
    {
        private Util.ServiceInterfaces.IEndpointService<QuoteHistory> quoteHistoryEndpoint;
        /// <summary>
        /// Starts as an empty list, so a failed first fetch still gives a Count of 0 and shows the
        /// no-records message.
        /// </summary>
        private List<QuoteHistory> quoteHistoryList = new List<QuoteHistory>();
        private int quoteId;
        private bool showInstructions;
        private bool showNoRecs;
        private ICommand closeCommand;

        public List<QuoteHistory> QuoteHistoryList
        {
            get => quoteHistoryList;
            set
            {
                this.quoteHistoryList = value;
                this.RaisePropertyChanged(() => this.QuoteHistoryList);
            }
        }

        public bool ShowInstructions
        {
            get => this.showInstructions;
            set
            {
                this.showInstructions = value;
                this.RaisePropertyChanged(nameof(this.ShowInstructions));
            }
        }

        public bool ShowNoRecs
        {
            get => this.showNoRecs;
            set
            {
                this.showNoRecs = value;
                this.RaisePropertyChanged(nameof(this.ShowNoRecs));
            }
        }

        public ICommand CloseCommand
        {
            get => this.closeCommand;
            set
            {
                this.closeCommand = value;
                this.RaisePropertyChanged(() => this.CloseCommand);
            }
        }

        public QuoteHistoryPageModel()
        {
            this.CloseCommand = new ExtendedCommand(new Action(this.Cancel), (string) null);
            this.quoteHistoryEndpoint = this.ClientService.AppEndpoint<QuoteHistory>("QuoteHistory");
        }

        public override void Dispose(bool disposing)
        {
            if (this.IsDisposed)
                return;

            if (disposing)
            {
                QuoteHistoryList?.Dispose();
                QuoteHistoryList = null;
                quoteHistoryEndpoint?.Dispose();
                quoteHistoryEndpoint = null;
                
                this.CloseCommand = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// initData must be a boxed int because it is unboxed directly; the method returns true
        /// even when the fetch failed, since GetHistory logs errors instead of throwing them.
        /// </summary>
        public override async Task<bool> InitializeData(object initData)
        {
            this.quoteId = (int) initData;
            await GetHistory();
            return true;
        }

        private async Task GetHistory()
        {
            // simple text for logging and potential user error (if one is not provided by api)
            var sessionText = "get the quote history";
            var errorMessage = string.Format(ExceptionMessages.GenericExceptionFormat, sessionText);

            try
            {
                this.IsLoadingData = true;

                var query = new QuoteHistoryQuery
                {
                    Method = QuoteHistoryQuery.Methods.Get,
                    QuoteId = quoteId
                };

                var response = await this.quoteHistoryEndpoint.GetAsync<QuoteHistory>(query);

                // A failed call or a null result set goes to the catch block with the generic
                // message, leaving the previous list in place.
                if (response.Success && response.Results != null)
                {
                    this.QuoteHistoryList = response.Results.ToList();
                }
                else
                {
                    throw new Exception(errorMessage);
                }
            }
            catch (Exception ex)
            {
                this.LogException(new ExceptionLoggingInfo(ex, this.Logger.CallerFullName(this.GetType(), nameof(this.GetHistory)), errorMessage, true));
            }
            finally
            {
                // Runs after success and failure alike: a non-empty list shows instructions and an
                // empty one shows the no-records text. A null list, as after Dispose, shows
                // neither, because both comparisons are false.
                this.ShowInstructions = this.QuoteHistoryList?.Count > 0;
                this.ShowNoRecs = this.QuoteHistoryList?.Count == 0;
                this.IsLoadingData = false;
            }
        }

        private async void Cancel()
        {
            await this.NavigationService.PopPopupPage();
        }
    }
}
