/*
 * Adds nothing to RichTextBasePageModel; its constructor only calls the base constructor, so every
 * command, message handler and navigation rule is inherited unchanged from the base class.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;

using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using RalvaRio.Controls;


namespace RalvaRio.Core.PageModels
{
    public class RichTextFullScreenPageModel : RichTextBasePageModel
    {
        #region Constructor


        public RichTextFullScreenPageModel() : base()
        {
        }


        #endregion
    }
}
