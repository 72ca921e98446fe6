/*
 * Runs the personalize step of the brochure wizard around a rich-text editor. On init it builds a
 * phone toolbar and a tablet toolbar and loads the brochure's current text into the editor. On
 * Next it asks the editor for its HTML and stores it on both the brochure wrapper and its nested
 * eBrochure. It then pushes the internet-price page with the same wizard context, customer and
 * opportunity.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

using RalvaRio.Core.PageModels.eBrochure;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using static RalvaRio.Core.PageModels.eBrochure.eBrochureBasePageModel;
using RalvaRio.Core.Models;
using static RalvaRio.Util.Models.RichTextMessage;
using static RalvaRio.Util.Models.SendEmailMessage;
using RalvaRio.Core.ViewModels;
using static RalvaRio.Core.ViewModels.RichTextViewModel;

namespace RalvaRio.Core.PageModels.eBrochure
{
    public class PersonalizePageModel : eBrochureBasePageModel
    {
        public override Steps Step { get { return Steps.Personalize; } }
        public override NavTypes SupportedNavigation { get { return NavTypes.All; } }

        #region - Public Data -
        
        /// <summary>
        /// Created inline so it exists before InitializeData calls Init; disposed and nulled in
        /// Dispose.
        /// </summary>
        public RichTextViewModel RichTextViewModel { get; set; } = new RichTextViewModel();

        #endregion

        #region - Constructors -

        public PersonalizePageModel()
        {
            PageTitle = "Personalize";
        }

        #endregion

        #region - Overrides -

        public override async Task<bool> InitializeData(object initData)
        {
            // The base result is ignored, but the base must run first because Customer and
            // eBrochureData.Text are read below.
            await base.InitializeData(initData);

            //Build Toolbar
            List<RichTextViewModel.ToolbarItem> toolbarItems_landscape_row1 = new List<RichTextViewModel.ToolbarItem>
            {
                RichTextViewModel.BoldButton, RichTextViewModel.ItalicButton, RichTextViewModel.UnderlineButton,
                RichTextViewModel.OutdentButton, RichTextViewModel.IndentButton, RichTextViewModel.HideKeyboardButton
            };
            // The phone layout uses two rows of six and three buttons; the tablet gets one row
            // with the same nine buttons.
            List<RichTextViewModel.ToolbarItem> toolbarItems_landscape_row2 = new List<RichTextViewModel.ToolbarItem>
            {
                RichTextViewModel.NumberedListButton, RichTextViewModel.BulletedListButton, RichTextViewModel.CodeEditorButton
            };
            List<List<RichTextViewModel.ToolbarItem>> phoneLandscape = new List<List<RichTextViewModel.ToolbarItem>> { toolbarItems_landscape_row1, toolbarItems_landscape_row2 };

            //Build Toolbar
            List<RichTextViewModel.ToolbarItem> toolbarItems_portrait_row1 = new List<RichTextViewModel.ToolbarItem>
            {
                RichTextViewModel.BoldButton, RichTextViewModel.ItalicButton,
                RichTextViewModel.UnderlineButton, RichTextViewModel.OutdentButton, RichTextViewModel.IndentButton,
                RichTextViewModel.NumberedListButton, RichTextViewModel.BulletedListButton,
                RichTextViewModel.CodeEditorButton, RichTextViewModel.HideKeyboardButton
            };

            // Set Initargs
            var initArgs = new RichTextViewModel.InitArgs
            {
                //Extra Data needed for merge
                Customer = Customer,

                ToolbarItemsPhone = phoneLandscape,
                TooolbarItemsTablet = toolbarItems_portrait_row1,
                PlaceholderText = "Enter a personalized message...",
                Html = eBrochureData.Text
            };

            //Send args and combine
            RichTextViewModel.Init(initArgs);

            // Always reports success, including when the base reported failure.
            return true;
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // The editor is disposed here before the base releases the shared wizard data.
                    RichTextViewModel?.Dispose();
                    RichTextViewModel = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region - Command Handlers -

        /// <summary>
        /// Navigation happens only inside the Save callback, so nothing moves on until the editor
        /// returns its HTML.
        /// </summary>
        public override void NextClicked()
        {
            //Get UpdatedHtml

            RichTextViewModel.Save(CommandTypes.GetText, new Action<SavedArgs>(async (result) =>
            {
                // Both copies are set so the flat field and the nested eBrochure sent to the
                // server agree.
                eBrochureData.Text = eBrochureData.eBrochure.Text = result.Html;

                // Set Initargs
                var initArgs = new eBrochureBasePageModel.InitArgs
                {
                    WizardContextId = WizardContextId,
                    eBrochureData = eBrochureData,
                    Customer = Customer,
                    Oppty = Oppty
                };

                // The same WizardContextId is passed on so the next page's SendEmailMessage filter
                // matches this wizard; Customer and Oppty must be non-null for its base init.
                await NavigationService.PushPage(PageModelHelper.ResolvePageModel<InternetPricePageModel, eBrochureBasePageModel.InitArgs>(initArgs, true));
            }));
        }

        #endregion
    }
}
