/*
 * Plain data for an add-on product: active flag, company id, description, and information and
 * media references.
 */
using Newtonsoft.Json;

namespace RalvaRio.Core.Models.Darwin.ProtectionPlans
{
    public class AddOnProduct
    {
        public bool Active { get; set; }

        public int CompanyId { get; set; }

        public string Description { get; set; }

        public string InformationPage { get; set; }

        public string MediaName { get; set; }

        public string MediaUrl { get; set; }
    }
}
