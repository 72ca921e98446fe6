/*
 * Describes a back-end add-on with its vehicle type, capitalized and non-capitalized prices, and
 * one inclusion flag per deal kind. IsInDeal picks the flag that matches a PaymentTypes value.
 * IAddOnPlan.IsDirty forwards to the tracking state in BaseAddOn.
 */
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class BackEndAddOn : BaseAddOn, IAddOnPlan, IChangeTracker
    {
        #region Properties

        public short DescriptionId { get; set; }

        public short VehicleTypeId { get; set; }

        public int VehicleType { get; set; }

        public bool IsInCapCost { get; set; }

        public bool IsInLoan { get; set; }

        public bool IsInCash { get; set; }

        public bool IsInBalloon { get; set; }

        public bool IsInLease { get; set; }

        public bool IsInOnePay { get; set; }

        public decimal CapitalizePrice { get; set; }

        public decimal NonCapitalizePrice { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Maps each of the five handled payment types to its own flag, so Lease returns IsInLease.
        /// IsInCapCost is not consulted here.
        /// </summary>
        public bool IsInDeal(PaymentTypes paymentType)
        {
            switch (paymentType)
            {
                case PaymentTypes.Balloon:
                    return IsInBalloon;
                case PaymentTypes.Cash:
                    return IsInCash;
                case PaymentTypes.Lease:
                    return IsInLease;
                case PaymentTypes.Loan:
                    return IsInLoan;
                case PaymentTypes.OnePay:
                    return IsInOnePay;
                // Any other PaymentTypes value counts as not in the deal.
                default:
                    return false;
            }
        }

        #endregion

        #region IAddOnPlan Interface

        #region Properties

        bool IAddOnPlan.IsDirty => base.IsDirty;

        #endregion

        #endregion
    }
}
