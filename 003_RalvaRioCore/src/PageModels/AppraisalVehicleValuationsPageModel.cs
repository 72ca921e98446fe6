/*
 * Exposes the book valuations handed over at navigation so the page can bind to them. The page
 * model loads nothing of its own.
 */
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
    /// The options page of an appraisal: it shows the book valuations handed to it.
    /// </summary>
    public class AppraisalVehicleValuationsPageModel : BasePageModel
    {
        public AppraisalVehicleValuationsPageModel() : base("Unknown Page", false) { }

        public SmartCollection<BookValuations> VehicleValuations { get; private set; }

        public override void Init(object initData)
        {
            base.Init(initData);
            // The as cast leaves VehicleValuations null when initData is null or is not a
            // SmartCollection<BookValuations>.
            VehicleValuations = initData as SmartCollection<BookValuations>;
        }
    }
}
