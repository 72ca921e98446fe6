/*
 * Defines the session-token request for more products and the response carrying front-end add-ons,
 * back-end add-ons, unmapped products and error fields, with Success derived only from the
 * friendly error text.
 */
using RalvaRio.Util.Helpers;
using RalvaRio.Util.PageModels;
using System.Collections.Generic;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class GetMoreProductsRequest
    {
        public string SessionToken { get; set; }
    }

    public class GetMoreProductsResponse : BaseBindableObject
    {
        public string SessionToken { get; set; }

        public List<AddOn> AddOns { get; set; }

        public List<BackEndAddOn> BackEndAddOns { get; set; }

        public List<UnmappedProduct> UnmappedProducts { get; set; }

        public int ErrorCode { get; set; }
        public string ErrorText { get; set; }
        public string FriendlyErrorText { get; set; }
        public bool Success
        {
            get
            {
                // Success depends only on FriendlyErrorText: ErrorCode and ErrorText do not affect
                // it, so a response with a code but no friendly text still counts as successful.
                if (string.IsNullOrEmpty(this.FriendlyErrorText))
                {
                    return true;
                }

                return false;
            }
        }


        #region Functions
        public override void Dispose()
        {
            // Each list is disposed only when present and then cleared, so calling Dispose again
            // finds nulls and skips them.
            this.AddOns?.Dispose();
            this.AddOns = null;

            this.BackEndAddOns?.Dispose();
            this.BackEndAddOns = null;

            this.UnmappedProducts?.Dispose();
            this.UnmappedProducts = null;

            base.Dispose();
        }
        #endregion
    }
}
