using RalvaRio.Core.Models;
using RalvaRio.Core.Models.Temporary;
using RalvaRio.Core.ServiceInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Helpers.GridData;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    /// <summary>
    /// Page model with no state, commands or loading of its own. All its behaviour comes from
    /// BasePageModel.
    /// </summary>
    public class NorsaLinGridEditPageModel : BasePageModel
    {
        public NorsaLinGridEditPageModel() : base()
        {
        }
    }
}
