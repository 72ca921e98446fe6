/*
 * Represents one saved quote version shown in a bindable list, with display text built from the
 * version number, year and model, and local timestamp. The constructor creates LoadQuoteCommand.
 * When run, it publishes a QuoteLoadMessage carrying this whole item through Xamarin.Forms
 * MessagingCenter, then pops the current popup page. Dispose clears the command before the base
 * disposal runs.
 */
using System;
using System.Windows.Input;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    public class QuoteHistory : BaseBindableObject
    {
        private bool isLoadingQuote;

        private ICommand loadQuoteCommand;
        public int QuoteId { get; set; }
        public int Version { get; set; }
        public int LatestVersion { get; set; }
        public string PaymentType { get; set; }
        public decimal? MonthlyPayment { get; set; }
        public decimal? AmountFinanced { get; set; }
        public decimal? PaymentDisplayValue { get; set; }
        public string PaymentDisplay { get; set; }
        public string StockNumber { get; set; }
        public int? Year { get; set; }
        public string Model { get; set; }
        public DateTime Timestamp { get; set; }
        public DateTime TimestampLocal { get; set; }

        public string VersionDisplay => $"#{Version}";
        public string YearModel => $"{Year} {Model}";
        /// <summary>
        /// Formats as month/day/two-digit year, then a 12-hour time with the AM/PM designator
        /// attached with no space.
        /// </summary>
        public string TimestampDisplay => TimestampLocal.ToString("M/d/yy h:mmtt");

        /// <summary>
        /// YearModel always contains at least a space, even when Year and Model are null, so it is
        /// never empty. In practice only StockNumber decides validity.
        /// </summary>
        public bool IsValid => !string.IsNullOrEmpty(StockNumber) && !string.IsNullOrEmpty(YearModel);

        public QuoteHistory()
        {
            LoadQuoteCommand = new ExtendedCommand(LoadQuote);
        }

        /// <summary>
        /// JsonIgnore keeps the command out of serialized quote history.
        /// </summary>
        [JsonIgnore]
        public ICommand LoadQuoteCommand
        {
            get { return loadQuoteCommand; }
            set
            {
                loadQuoteCommand = value;
                RaisePropertyChanged(() => LoadQuoteCommand);
            }
        }

        public override void Dispose()
        {
            LoadQuoteCommand = null;
            base.Dispose();
        }

        private void LoadQuote()
        {
            if (!IsValid)
                return;


            // isLoadingQuote is set and never reset in this class. Each instance therefore sends
            // its load message at most once, and an invalid one sends none.
            if (isLoadingQuote)
                return;

            isLoadingQuote = true;

            // The message is sent before the popup is popped, so subscribers run while the popup
            // is still on the stack.
            Xamarin.Forms.MessagingCenter.Send(new QuoteLoadMessage(this), QuoteLoadMessage.MessageName);

            ServiceHelper.NavigationService.PopPopupPage();
        }
    }

    public class QuoteLoadMessage
    {
        public const string MessageName = "QuoteLoadMessage";

        public QuoteHistory QuoteHistory;

        public QuoteLoadMessage(QuoteHistory quoteHistory)
        {
            QuoteHistory = quoteHistory;
        }
    }
}
