/*
 * Base bindable vehicle with identity, an opportunity link, a vehicle class and image helpers.
 * Image addresses are rebuilt from ChildCompanyId and Vin each time they are read. Setting
 * WindowStickerUrl also notifies HasWindowSticker, so bound views refresh both values together.
 */
using System.Collections.Generic;
using static RalvaRio.Util.CustomAttributes.EnumAttributes;
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Linq.Expressions;

namespace RalvaRio.Core.Models
{
    public class BaseVehicle : BaseBindableObject
    {
        private string vin;
        public string Vin
        {
            get { return vin; }
            set
            {
                vin = value;
                RaisePropertyChanged(() => Vin);
            }
        }
        public int? Id { get; set; }
        public int? ChildCompanyId { get; set; }
        public int OpportunityId { get; set; }
        public bool IsActive { get; set; }
        public bool VehicleJustAdded { get; set; }
        public VehicleClass Class { get; set; }
        public string VehicleType { get; set; }

        /// <summary>
        /// Each member carries a Description attribute with its display text alongside a fixed
        /// numeric value.
        /// </summary>
        public enum VehicleClass
        {
            [Description("Auto Truck")]
            Auto_Truck = 3615,
            [Description("Motorcycle")]
            Motorcycle = 3616,
            [Description("Powersports")]
            PowerSports = 3617,
            [Description("RV")]
            RV = 3618,
            [Description("Heavy Equipment")]
            Heavy_Equipment = 7669
        }

        /// <summary>
        /// OpportunityId starts at 0, the same value as the int default.
        /// </summary>
        public BaseVehicle()
        {
            OpportunityId = 0;
        }

        /// <summary>
        /// Builds the first image address, index 0, from ChildCompanyId and Vin; a null
        /// ChildCompanyId formats as empty text in the path. Returns null when Vin is empty.
        /// </summary>
        [JsonIgnore]
        public string ImageUrl
        {
            get
            {
                if (!string.IsNullOrEmpty(Vin))
                    return $"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-0.jpg";

                return null;
            }
        }
        /// <summary>
        /// Unlike ImageUrl, this needs both a VIN and a ChildCompanyId. It then returns ten
        /// addresses with indexes 0 through 9 in order; otherwise it returns null.
        /// </summary>
        [JsonIgnore]
        public List<string> VehicleImages
        {
            get
            {
                if (!string.IsNullOrEmpty(Vin))
                {
                    if (ChildCompanyId.HasValue)
                    {
                        var retVal = new List<string>();
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-0.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-1.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-2.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-3.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-4.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-5.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-6.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-7.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-8.jpg");
                        retVal.Add($"https://images.dealer.example/images/C_{ChildCompanyId.ToString()}/400x200/vehicles/{Vin}-9.jpg");
                        return retVal;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Derived from WindowStickerUrl, so it has no setter and depends on that property's setter
        /// for its notification.
        /// </summary>
        public bool HasWindowSticker
        {
            get
            {
                return !string.IsNullOrEmpty(WindowStickerUrl);
            }
        }
        private string windowStickerUrl;
        public string WindowStickerUrl
        {
            get
            {
                return windowStickerUrl;
            }
            set
            {
                windowStickerUrl = value;
                RaisePropertyChanged(nameof(WindowStickerUrl));
                // HasWindowSticker has no backing field, so this notification is the only signal
                // that refreshes bindings to it.
                RaisePropertyChanged(() => HasWindowSticker);
            }
        }
    }
}
