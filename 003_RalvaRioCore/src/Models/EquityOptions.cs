/*
 * Holds the down payment, rebate and discount amounts as nullable decimals. Each setter routes
 * through ChangeTracker.TrackChanges with a new Changed message.
 */
namespace RalvaRio.Core.Models
{
    using RalvaRio.Util.PageModels;

    public class EquityOptions : ChangeTracker
    {
        private decimal? downPayment;

        private decimal? rebate;

        private decimal? discount;

        public decimal? DownPayment
        {
            get
            {
                return this.downPayment;
            }

            set
            {
                // The backing field is passed by ref so TrackChanges itself writes the new value.
                // The property expression and a fresh EquityOptionsMessage go along with it, and
                // the Rebate and Discount setters follow the same pattern.
                this.TrackChanges(() => this.DownPayment, ref this.downPayment, value, new EquityOptionsMessage(EquityOptionsMessage.MessageTypes.Changed));
            }
        }

        public decimal? Rebate
        {
            get
            {
                return this.rebate;
            }

            set
            {
                this.TrackChanges(() => this.Rebate, ref this.rebate, value, new EquityOptionsMessage(EquityOptionsMessage.MessageTypes.Changed));
            }
        }

        public decimal? Discount
        {
            get
            {
                return this.discount;
            }

            set
            {
                this.TrackChanges(() => this.Discount, ref this.discount, value, new EquityOptionsMessage(EquityOptionsMessage.MessageTypes.Changed));
            }
        }
    }
}
