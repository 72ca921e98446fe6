/*
 * Holds an add-on plan's code, owed and residualized flags and amounts, and exposes BaseAddOn's
 * change-tracking IsDirty flag through IAddOnPlan.
 */
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class AddOn : BaseAddOn, IAddOnPlan, IChangeTracker
    {
        #region Properties

        public string Code { get; set; }

        public bool IsWeOwe { get; set; }

        public bool IsResidualized { get; set; }

        public decimal ResidualizedValue { get; set; }

        public decimal TaxedAmount { get; set; }

        #endregion

        #region IAddOnPlan Interface

        #region Properties

        /// <summary>
        /// The explicit implementation forwards to BaseAddOn's flag.
        /// </summary>
        bool IAddOnPlan.IsDirty => base.IsDirty;

        #endregion

        #endregion
    }
}
