/*
 * One term option of a lite quote, with its rates and payments plus display values bound to the
 * UI. The payment type sets the sell rate precision and decides whether the residual or the final
 * payment shows, so it must be set before SellRateEntered; Initialize keeps that order. Entering a
 * sell rate rounds it, tracks the change with an equity options message and copies it into
 * SellRate. Selection drives the term colors through property change notices.
 */
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace RalvaRio.Core.Models.LiteQuote
{
    public class Payment : ChangeTracker, ILogItem
    {
        // Member Variables
        private PaymentType paymentType;

        private decimal? sellRateEntered;

        private bool selected;

        // Public Properties
        public decimal CurrentMonthPayment { get; set; }

        public PaymentType PaymentType
        {
            get => paymentType;
            set
            {
                paymentType = value;

                // ShowResidual and ShowFinalPayment are derived from the payment type, so their
                // bindings must be told to refresh too.
                RaisePropertyChanged();

                RaisePropertyChanged(() => ShowResidual);
                RaisePropertyChanged(() => ShowFinalPayment);
            }
        }

        public decimal? SellRateEntered
        {
            get => sellRateEntered;
            set
            {
                // Rounds by formatting and parsing: with N2, 3.456 becomes 3.46, while payment
                // type 715 keeps five decimals.
                decimal? newValue = value.HasValue ? Convert.ToDecimal(value.Value.ToString(this.SellRateFormatString)) : (decimal?)null;
                TrackChanges(() => SellRateEntered, ref sellRateEntered, newValue, new EquityOptionsMessage(EquityOptionsMessage.MessageTypes.Changed));
                // A cleared rate sets SellRate to 0.
                this.SellRate = sellRateEntered.GetValueOrDefault();
            }
        }

        public decimal SellRate { get; set; }

        [JsonIgnore]
        public string SellRateFormatString => this.PaymentType?.PaymentTypeId == 715 ? "N5" : "N2"; // 715 === open end lease

        public decimal Residual { get; set; }

        public decimal FinanceAmount { get; set; }

        public decimal MonthlyPayment { get; set; }

        public decimal FinalPayment { get; set; }

        public decimal Difference => MonthlyPayment - CurrentMonthPayment;

        public int Term { get; set; }

        public decimal TotalGross { get; set; }

        public int Column { get; set; }

        // Derived Properties
        public bool Selected
        {
            get => selected;
            set
            {
                selected = value;
                RaisePropertyChanged();
                RaisePropertyChanged(() => TermBackgroundColor);
                RaisePropertyChanged(() => TermTextColor);
            }
        }

        [JsonIgnore]
        public Color TermBackgroundColor => Selected ? ServiceHelper.AppService.Theme.DarkAccentColor : Color.FromHex("#FAFAFA");
        [JsonIgnore]
        public Color TermTextColor => Selected ? Color.White : ServiceHelper.AppService.Theme.DarkTextColor;
        [JsonIgnore]
        public string PricePerMonth => $"{ MonthlyPayment.ToString("C0") }/mo";
        [JsonIgnore]
        public string TermDisplay => $"{ Term }MO";
        [JsonIgnore]
        public bool ShowResidual => this.PaymentType?.PaymentTypeId == 715; // 715 === open end lease
        [JsonIgnore]
        public bool ShowFinalPayment => this.PaymentType?.PaymentTypeId == 714 || this.PaymentType?.PaymentTypeId == 3424; // 714 === fixed end lease 3424 === balloon loan
        /// <summary>
        /// A monthly payment of 450 against a current 400 shows +50 in red, and 370 shows -30 in
        /// green. A zero difference uses the theme text color.
        /// </summary>
        [JsonIgnore]
        public string DifferenceDisplay => Difference > 0 ? "+" + Difference.ToString("N0") : Difference.ToString("N0") ?? "";
        [JsonIgnore]
        public Color DifferenceTextColor => Difference > 0 ? Color.Red : (Difference < 0 ? Color.Green : ServiceHelper.AppService.Theme.DarkTextColor);
        /// <summary>
        /// False when no rate is entered, because null compared with 0 is false, and false for
        /// negative rates.
        /// </summary>
        [JsonIgnore]
        public bool IsValid => this.SellRateEntered >= 0;
        [JsonIgnore]
        public string LogValue => this.TermDisplay;

        // Methods
        public void Initialize(PaymentType paymentType)
        {
            // The type goes first so the rate below is rounded with the matching precision.
            // Passing SellRate back through SellRateEntered rounds it, so 4.999 becomes 5.00 under
            // N2.
            this.PaymentType = paymentType;
            this.SellRateEntered = this.SellRate;        
        }
    }
}
