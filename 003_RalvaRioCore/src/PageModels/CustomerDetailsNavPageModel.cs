/*
 * Adds nothing to CustomerDetailsPageModel: its only constructor calls the base one, so all
 * behaviour is inherited.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.Services;
using RalvaRio.Util;
using RalvaRio.Util.Extensions;
using RalvaRio.Util.Models;
using Xamarin.Forms;
using RalvaRio.Util.PageModels;
using Rg.Plugins.Popup.Services;

namespace RalvaRio.Core.PageModels
{
    public class CustomerDetailsNavPageModel : CustomerDetailsPageModel
    {
        public CustomerDetailsNavPageModel() : base()
        {
        }
    }
}
