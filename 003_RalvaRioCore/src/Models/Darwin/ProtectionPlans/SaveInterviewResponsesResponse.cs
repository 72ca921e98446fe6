/*
 * Holds the result of saving interview responses: the returned session token, the offered add-ons,
 * back-end add-ons and unmapped products, and error details. Success depends on the friendly error
 * text alone.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class SaveInterviewResponsesResponse : RalvaRio.Util.PageModels.BaseBindableObject
    {
        public string SessionToken { get; set; }
        public List<AddOn> AddOns { get; set; }
        public List<BackEndAddOn> BackEndAddOns { get; set; }
        public List<UnmappedProduct> UnmappedProducts { get; set; }
        public int ErrorCode { get; set; }
        public string ErrorText { get; set; }
        public string FriendlyErrorText { get; set; }
        /// <summary>
        /// An ErrorCode or ErrorText without FriendlyErrorText still reads as success, because only
        /// the friendly text is checked.
        /// </summary>
        public bool Success
        {
            get
            {
                return string.IsNullOrEmpty(FriendlyErrorText);
            }
        }

        /// <summary>
        /// Releases the three product lists and clears their references before the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            AddOns?.Dispose();
            AddOns = null;
            BackEndAddOns?.Dispose();
            BackEndAddOns = null;
            UnmappedProducts?.Dispose();
            UnmappedProducts = null;
            base.Dispose();
        }
    }
}
