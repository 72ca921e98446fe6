using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageInterfaces;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Page model with no state or behaviour of its own; everything comes from BasePageModel.
    /// </summary>
    public class AppraisalVehicleValuationsPageModel : BasePageModel
    {
        /// <summary>
        /// The false second argument is passed on to the base constructor unchanged.
        /// </summary>
        public AppraisalVehicleValuationsPageModel() : base("Unknown Page", false) { }
    }
}
