/*
 * Runs the internet-price step of the brochure wizard. Next checks the price, saves the brochure
 * through the "Brochure" endpoint, then opens an email editor seeded with either earlier editor
 * content or the brochure's merge code. Preview also saves first, then opens the preview URL from
 * the save result in the system launcher. CreateUpdateEbrochure is the shared save step: it swaps
 * eBrochureData for the server result after copying local pricing and display fields onto it. When
 * the email editor returns SharedData, the data is kept, and if it came from the send-email page a
 * send-email dialog is pushed.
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
using RalvaRio.Core.Queries;
using static RalvaRio.Core.PageModels.EmailEditorPageModel;

namespace RalvaRio.Core.PageModels.eBrochure
{
    /// <summary>
    /// Final wizard data step before the email editor, so it reports InternetPrice and allows both
    /// directions.
    /// </summary>
    public class InternetPricePageModel : eBrochureBasePageModel
    {
        public override Steps Step { get { return Steps.InternetPrice; } }
        public override NavTypes SupportedNavigation { get { return NavTypes.All; } }

        #region - Local Data -

        private IEndpointService<eBrochureData> brochureEndpoint;

        #endregion

        #region - Public Data -

        private ExtendedCommand previewCommand;
        public ExtendedCommand PreviewCommand
        {
            get { return previewCommand; }
            set
            {
                previewCommand = value;
                RaisePropertyChanged(nameof(PreviewCommand));
            }
        }

        #endregion

        #region - Constructors -

        public InternetPricePageModel(IFileService fileService)
        {
            PageTitle = "Internet Price";
           
            // Created once per page instance and disposed in Dispose; every save in
            // CreateUpdateEbrochure posts through it.
            brochureEndpoint = ClientService.AppEndpoint<eBrochureData>("Brochure");

            PreviewCommand = new ExtendedCommand
            (
                () => PreviewClicked(),
                () => PreviewClickedCanExecute()
            );
        }

        #endregion

        #region - Overrides -

        public override async Task<bool> InitializeData(object initData)
        {
            // Base initialization fills WizardContextId, Customer, Oppty and eBrochureData, which
            // the save and email steps below depend on.
            if (!await base.InitializeData(initData)) return false;
            return true;
        }

        public override async Task<bool> ReturnData(object returnedData)
        {
            await base.ReturnData(returnedData);

            // The base only handles BackArgs, so SharedData coming back from the email editor is
            // picked up here.
            var result = returnedData as SharedData;
            if (result != null)
            {
                // Kept so that a later StoreAndNavigate reopens the editor with the HTML and
                // attachments the user already had.
                EmailEditorData = result;

                if(result.SharedBy == PageTypes.SendEmail)
                {
                    // Send Email Dialog
                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<SendEmailPageModel, EmailEditorPageModel.SharedData>(EmailEditorData, true));
                }
            }

            return true;
        }

        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Endpoint is released before base disposal tears down the shared brochure
                    // data.
                    brochureEndpoint?.Dispose();
                    brochureEndpoint = null;

                    PreviewCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        #endregion

        #region - Command Handlers -
        /// <summary>
        /// Preview runs only after a successful save, so the URL opened belongs to the freshly
        /// saved brochure.
        /// </summary>
        private async void PreviewClicked()
        {
            if (!await CreateUpdateEbrochure()) return;
            await Preview();
        }
        private async Task Preview()
        {
            // PreviewUrl comes from the server result of the save; if it is null or not an
            // absolute URI, no preview is opened.
            if (!Uri.TryCreate(eBrochureData.PreviewUrl, UriKind.Absolute, out var previewUri)) return;
            await Launcher.OpenAsync(previewUri);
        }
        /// <summary>
        /// Always true, so the preview command is always enabled.
        /// </summary>
        private bool PreviewClickedCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Returns false whenever the user must answer a prompt; continuing then happens in
        /// OnInputConfirmation rather than in the caller.
        /// </summary>
        private bool ValidateInput()
        {
            string title = "User Input Validation";

            //Validate Internet Price
            if (eBrochureData.ShowPrice)
            {
                // Checked only when the price is shown; with ShowPrice off a missing price passes.
                if (!eBrochureData.InternetPriceDisplay.HasValue)
                {
                    // Not awaited: this returns false at once, and a "Yes" answer later resumes
                    // through OnInputConfirmation.
                    DisplayConfirmation(title, "The internet price has not been entered. Would you like to continue without an internet price?", OnInputConfirmation, okText: "Yes", cancelText: "No");

                    return false;
                }
            }

            return true;
        }

        private async void OnInputConfirmation(bool result)
        {
            if (result)
            {
                await StoreAndNavigate();
            }
        }

        /// <summary>
        /// Validation either lets Next save and navigate straight away or defers that to the
        /// confirmation callback.
        /// </summary>
        public async override void NextClicked()
        {
            if (!ValidateInput()) return;
            await StoreAndNavigate();
        }

        private async Task StoreAndNavigate()
        {
            // Saving first means the email context gets the server-returned brochure, including
            // its merge code.
            if (!await CreateUpdateEbrochure()) return;

            // Compose Email and Launch new context
            // Setum Email Context and args
            var context = new EmailEditorPageModel.Context
            {
                SourceId = WizardContextId,
                SourcePage = PageTypes.eBrochureWizard,
                Customer = Customer,
                eBrochureData = eBrochureData
            };

            //Set Initargs
            var initArgs = new EmailEditorPageModel.InitArgs
            {
                Context = context,
                Title = "eBrochure Email Message",
                PlaceholderText = "Compose email message...",
                Html = EmailEditorData?.SavedArgs?.Html ?? eBrochureData.EncodedMergeCode,
                Attachments = (EmailEditorData?.SavedArgs?.Attachments).DeepClone() ?? new List<Attachment>()
            };

            // Html uses saved editor text when present, otherwise the brochure merge code;
            // attachments come from the saved editor args or start as an empty list.
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<EmailEditorPageModel, EmailEditorPageModel.InitArgs>(initArgs, true));
        }

        private async Task<bool> CreateUpdateEbrochure()
        {
            bool success = false;

            try
            {
                // Cleared at the end even when the save throws, because the catch does not
                // rethrow.
                IsLoadingData = true;

                // Replace Merged Data with embeded data
                eBrochureData.eBrochure.InternetPrice = eBrochureData.InternetPrice = eBrochureData.InternetPriceDisplay.GetValueOrDefault();
                // A missing InternetPriceDisplay becomes 0 in the line above; Price is the integer
                // cast of InternetPrice, so 24999.75 becomes 24999.
                eBrochureData.Price = (int)eBrochureData.InternetPrice; //Update Price
                // The nested eBrochure gets the same ShowPrice flag as the wrapper, so the posted
                // object is consistent.
                eBrochureData.eBrochure.ShowPrice = eBrochureData.ShowPrice;

                // Build INSERT Query
                var query = new BrochureQuery
                {
                    Method = BrochureQuery.Methods.CreateUpdate
                };

                //Execute Query
                var returndata = (await brochureEndpoint.PostAsync(eBrochureData, query: query));

                // A null response, Success not true, or a null Result all throw into the catch
                // below, making the method return false.
                if (!(returndata?.Success == true && returndata?.Result != null)) throw new Exception("An unknown exception occurred while trying to update the eBrochure.");

                //Doesn't return the below objects, so keep reference and reassign
                var result = returndata.Result;
                // These values are taken from the object as it was before the save and copied onto
                // the result before it replaces eBrochureData.
                result.StockNumber = eBrochureData.StockNumber;
                result.MSRP = eBrochureData.MSRP;
                result.DestinationCharge = eBrochureData.DestinationCharge;
                result.InternetPriceDisplay = eBrochureData.InternetPriceDisplay;
                result.TotalPrice = eBrochureData.TotalPrice;
                result.TotalOptionsPrice = eBrochureData.TotalOptionsPrice;
                result.ShowPrice = eBrochureData.ShowPrice;
                result.UseStockVehicle = eBrochureData.UseStockVehicle;
                // From here on, Preview and StoreAndNavigate read the server's copy, such as its
                // PreviewUrl.
                eBrochureData = result;

                success = true;
            }
            catch (Exception e)
            {
                // The failure is only logged here; callers see false and stop, and no dialog is
                // shown by this method.
                LogException(new ExceptionLoggingInfo(
                    e,
                    Logger.CallerFullName(GetType(), nameof(CreateUpdateEbrochure)),
                    string.Format(Logging.ExceptionMessages.GenericExceptionFormat, "update the eBrochure")));
            }

            IsLoadingData = false;

            return success;
        }

        #endregion
    }
}
