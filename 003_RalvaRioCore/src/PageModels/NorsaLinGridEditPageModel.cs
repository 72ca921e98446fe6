/*
 * Defines a page model that adds nothing to BasePageModel; its constructor only calls the base.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    public class NorsaLinGridEditPageModel : BasePageModel
    {
        public NorsaLinGridEditPageModel() : base()
        {
        }
    }
}
