/*
 * Backs a rich-text editing page that can be shown either as a standard page or as a popup. It
 * talks to the editor control and to other pages mostly through MessagingCenter. Init copies an
 * InitArgs into bindable properties and subscribes to two kinds of message: RichTextMessage
 * traffic for its own RichTextControlId, and AttachmentsMessage responses addressed to its
 * InstanceID. Save and ConfirmClose never read the document directly; each sends a RichTextMessage
 * carrying a callback, and that callback does the navigation. Parse posts HTML to the
 * ContactTemplates endpoint and stores the returned body in ParsedHtml.
 */
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Plugin.DeviceInfo;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using static RalvaRio.Util.Helpers.UtilsHelper;
using System.Collections.Generic;
using System.Linq;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using System;
using RalvaRio.Controls;

using RichTextControl = RalvaRio.Controls.RichText;


namespace RalvaRio.Core.PageModels
{
    public class RichTextBasePageModel : BasePageModel
    {
        #region Type Definitions


        /// <summary>
        /// Settings that Init reads once. Any property left unset keeps the default shown here, and
        /// Init replaces a null Attachments list with an empty one.
        /// </summary>
        public class InitArgs
        {
            public PageTypes                    PageType            { get; set; }
            public RichTextControl.EditorTypes  EditorType          { get; set; }
            public ALNOVIACustomer                  Customer            { get; set; }
            public string                       Title               { get; set; } = "RichText Editor";
            public string                       TitleFootnote       { get; set; }
            public string                       PlaceholderText     { get; set; } = "Compose...";
            public string                       Html                { get; set; }
            public List<Attachment>             Attachments         { get; set; } = new List<Attachment>();
            public bool                         ShowInventory       { get; set; }
            public SaveNavActions               SaveNavAction       { get; set; } = SaveNavActions.Pop;
            public string                       CloseButtonHexColor { get; set; } = "#CC000000";
        }

        /// <summary>
        /// Result handed on by Save, either back to the previous page on a pop or into
        /// SendEmailPage. Customer is the same object this model held, which is why Dispose stops
        /// disposing it once these args exist.
        /// </summary>
        public class SavedArgs
        {
            public ALNOVIACustomer      Customer            { get; set; }
            public string           Html                { get; set; }
            public List<Attachment> Attachments         { get; set; }
        }

        /// <summary>
        /// Chooses the navigation calls that Save and Close use: Popup works through the popup
        /// stack calls, Standard through the page stack calls.
        /// </summary>
        public enum PageTypes
        {
            Standard,
            Popup
        }

        /// <summary>
        /// Pop returns SavedArgs to the previous page. SendEmailPage pushes a SendEmailPage with
        /// the SavedArgs and then removes this page or popup.
        /// </summary>
        public enum SaveNavActions
        {
            Pop,
            SendEmailPage
        }


        #endregion


        #region Members


        /// <summary>
        /// Created in the constructor for the ContactTemplates endpoint, used only by Parse, and
        /// released in Dispose.
        /// </summary>
        private IEndpointService<EmailTemplate> templateEndpoint;
        private ALNOVIACustomer                     customer;
        /// <summary>
        /// Only ever switched on, by an attachments response that reports changes, and never reset.
        /// After one such change, ConfirmClose always asks whether to save.
        /// </summary>
        private bool                            attachmentsHasChanges;
        private List<Attachment>                attachments = new List<Attachment>();
        private SaveNavActions                  saveNavAction;
        /// <summary>
        /// Set when Save builds SavedArgs; from then on Dispose leaves the customer alone, because
        /// the args still hold it.
        /// </summary>
        private bool                            customerHandedOff;


        #endregion


        #region Properties


        /// <summary>
        /// False on Android and true on every other platform.
        /// </summary>
        public override bool UnregisterUnsubscribeOnDisappearing => Device.RuntimePlatform != Device.Android;

        public PageTypes pageType { get; set; }

        public RichTextControl.EditorTypes EditorType { get => editorType; set { editorType = value; RaisePropertyChanged(() => EditorType); } }
        RichTextControl.EditorTypes editorType;

        public Thickness EditorToolbarMargin
        {
            get
            {
                // Elements on the top toolbar need to clear the status bar on non-maximized android tablets
                if ((Device.Idiom == TargetIdiom.Tablet) && (Device.RuntimePlatform == Device.Android))
                    return new Thickness(16, 24, 16, 0);

                // Otherwise default margins
                return new Thickness(16, 0);
            }
        }

        public string Title { get => title; set { title = value; RaisePropertyChanged(() => Title); } }
        string title;

        public string TitleFootnote { get => titleFootnote; set { titleFootnote = value; RaisePropertyChanged(); RaisePropertyChanged(() => IsTitleFootnoteVisible); } }
        string titleFootnote;

        public bool IsTitleFootnoteVisible => !string.IsNullOrEmpty(TitleFootnote);

        public string PlaceholderText { get => placeholderText; set { placeholderText = value; RaisePropertyChanged(() => PlaceholderText); } }
        string placeholderText;

        public string Html { get => html; set { html = value; RaisePropertyChanged(() => Html); } }
        string html;

        public string ParsedHtml { get => parsedHtml; set { parsedHtml = value; RaisePropertyChanged(() => ParsedHtml); } }
        string parsedHtml;

        public List<Attachment> Attachments
        {
            get => attachments;
            set
            {
                attachments = value;
                RaisePropertyChanged();
                RaisePropertyChanged(() => AttachmentsCount);
                RaisePropertyChanged(() => HasAttachments);
                RaisePropertyChanged(() => AttachmentsButtonText);
            }
        }

        /// <summary>
        /// Counts only attachments whose IsValid is true, and a null list gives 0. Example: three
        /// attachments, one of them invalid, gives 2.
        /// </summary>
        public int AttachmentsCount => Attachments?.Count(a => a.IsValid) ?? 0;

        public bool HasAttachments => Attachments?.Any(a => a.IsValid) ?? false;

        /// <summary>
        /// Identifies the rich text control this model pairs with. Incoming RichTextMessages are
        /// matched against it, and Save and ConfirmClose read its Value, which throws while it is
        /// still null.
        /// </summary>
        public Guid? RichTextControlId { get; set; }

        /// <summary>
        /// Uses the same valid-only count as AttachmentsCount, so two valid attachments show as
        /// "ATTACHMENTS (2)".
        /// </summary>
        public string AttachmentsButtonText { get => $"ATTACHMENTS ({Attachments?.Count(a => a.IsValid)})"; }

        public RichTextVehicle SelectedInventory { get => selectedInventory; set { selectedInventory = value; RaisePropertyChanged(() => SelectedInventory); } }
        RichTextVehicle selectedInventory;

        public bool ShowInventory { get => showInventory; set { showInventory = value; RaisePropertyChanged(() => ShowInventory); } }
        bool showInventory;

        public Color CloseButtonColor { get => closeButtonColor; set { closeButtonColor = value; RaisePropertyChanged(); } }
        Xamarin.Forms.Color closeButtonColor;

        public Thickness TopToolbarMargin { get => topToolbarMargin; set { topToolbarMargin = value; RaisePropertyChanged(); } }
        Thickness topToolbarMargin = new Thickness(0);

        /// <summary>
        /// IsVisible and InputTransparent always change together. Inventory hides a popup model,
        /// and the SendMessageToMainForm and ShowText messages show it again.
        /// </summary>
        public bool IsVisible { get => isVisible; set { isVisible = value; RaisePropertyChanged(); } }
        bool isVisible = true;

        public bool InputTransparent { get => inputTransparent; set { inputTransparent = value; RaisePropertyChanged(); } }
        bool inputTransparent;


        #endregion


        #region Commands


        public ExtendedCommand InventoryCommand { get => inventoryCommand; set { inventoryCommand = value; RaisePropertyChanged(() => InventoryCommand); } }
        ExtendedCommand inventoryCommand;

        public ExtendedCommand<string> ParseCommand { get => parseCommand; set { parseCommand = value; RaisePropertyChanged(() => ParseCommand); } }
        ExtendedCommand<string> parseCommand;

        public ExtendedCommand AttachmentsCommand { get => attachmentsCommand; set { attachmentsCommand = value; RaisePropertyChanged(() => AttachmentsCommand); } }
        ExtendedCommand attachmentsCommand;

        public ExtendedCommand SaveCommand { get => saveCommand; set { saveCommand = value; RaisePropertyChanged(() => SaveCommand); } }
        ExtendedCommand saveCommand;

        public ExtendedCommand CloseCommand { get => closeCommand; set { closeCommand = value; RaisePropertyChanged(() => CloseCommand); } }
        ExtendedCommand closeCommand;


        #endregion


        #region Constructor


        public RichTextBasePageModel() : base()
        {
            templateEndpoint = ClientService.AppEndpoint<EmailTemplate>("ContactTemplates");

            // Commands

            InventoryCommand = new ExtendedCommand(Inventory);
            ParseCommand = new ExtendedCommand<string>(Parse, commandName: "Parse", usesConnectivity: false);
            AttachmentsCommand = new ExtendedCommand(ShowAttachments);
            SaveCommand = new ExtendedCommand(Save);
            CloseCommand = new ExtendedCommand(ConfirmClose);
        }


        #endregion


        #region Events


        /// <summary>
        /// Expects initData to be an InitArgs. Copies its values into properties, picks toolbar
        /// margins per platform, and subscribes to messages. base.Init is called last, after all of
        /// this state is in place.
        /// </summary>
        public override void Init(object initData)
        {
            var initArgs = initData as InitArgs;

            pageType = initArgs.PageType;
            EditorType = initArgs.EditorType;
            customer = initArgs.Customer;

            PageTitle = initArgs.Title;
            Title = initArgs.Title;
            TitleFootnote = initArgs.TitleFootnote;
            PlaceholderText = initArgs.PlaceholderText;

            ShowInventory = initArgs.ShowInventory;
            // Assigned through the setter so the count, flag and button text raise change
            // notifications as well.
            Attachments = initArgs.Attachments ?? new List<Attachment>();
            saveNavAction = initArgs.SaveNavAction;
            CloseButtonColor = Xamarin.Forms.Color.FromHex(initArgs.CloseButtonHexColor);
            // Null or whitespace-only HTML becomes a single empty paragraph, so Html is never
            // blank after Init.
            Html = string.IsNullOrWhiteSpace(initArgs.Html) ? "<p><br></p>" : initArgs.Html;

            // iOS phones get 16 left/right and 8 top/bottom, and iOS tablets get 16 left/right
            // only. Android raises the bottom edge by 12. Any other platform or iOS idiom keeps
            // the field's zero thickness.
            if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.iOS)
            {
                if (CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.Phone)
                    TopToolbarMargin = new Thickness(16, 8);
                if (CrossDeviceInfo.Current.Idiom == Plugin.DeviceInfo.Abstractions.Idiom.Tablet)
                    TopToolbarMargin = new Thickness(16, 0);
            }
            else if (CrossDeviceInfo.Current.Platform == Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                TopToolbarMargin = new Thickness(0, 0, 0, -12);
            }

            // Acts only on messages whose ObjectId equals RichTextControlId, so traffic for other
            // editor instances is ignored. Each branch returns, so at most one command is handled
            // per message.
            MessagingCenter.Subscribe<RichTextMessage>(this, nameof(RichTextMessage), (message) =>
            {
                if (message.ObjectId == RichTextControlId)
                {
                    // Attachments changed notification

                    if (message.Command == RichTextMessage.CommandTypes.AttachmentsChanged)
                    {
                        // Attachments itself is not replaced here, so the setter does not run; its
                        // dependent properties are raised by hand instead.
                        RaisePropertyChanged(() => AttachmentsCount);
                        RaisePropertyChanged(() => HasAttachments);
                        RaisePropertyChanged(() => AttachmentsButtonText);
                        return;
                    }

                    // Inventory selected notification

                    if (message.Command == RichTextMessage.CommandTypes.SendMessageToMainForm)
                    {
                        // Stores the vehicle chosen on the inventory page and undoes the hiding
                        // done by Inventory. An argument that is not a RichTextVehicle leaves
                        // SelectedInventory null.
                        SelectedInventory = message.CommandArgs as RichTextVehicle;
                        IsVisible = true;
                        InputTransparent = false;
                        return;
                    }

                    // Show text control notifications

                    if (message.Command == RichTextMessage.CommandTypes.ShowText)
                    {
                        IsVisible = true;
                        InputTransparent = false;
                        return;
                    }

                    // Close control notification

                    if (message.Command == RichTextMessage.CommandTypes.CloseText)
                        Close(false);
                }
            });

            // Accepts only Response messages aimed at this model's InstanceID, which
            // ShowAttachments passes to the popup as SourceContextId. The returned list replaces
            // Attachments, and HasChanges is OR-ed in so an earlier change is kept.
            MessagingCenter.Subscribe<AttachmentsMessage>(this, nameof(AttachmentsMessage), (message) =>
            {
                if ((message.TargetId == InstanceID) && (message.Command == AttachmentsMessage.CommandTypes.Response))
                {
                    Attachments = message.Attachments;
                    attachmentsHasChanges = attachmentsHasChanges || message.HasChanges;
                }
            });

            base.Init(initData);
        }

        /// <summary>
        /// Cleanup runs at most once, guarded by IsDisposed, and only when disposing is true.
        /// base.Dispose is called in every case.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    // Dropping both subscriptions stops message handlers from reaching this model
                    // after disposal.
                    MessagingCenter.Unsubscribe<RichTextMessage>(this, nameof(RichTextMessage));
                    MessagingCenter.Unsubscribe<AttachmentsMessage>(this, nameof(AttachmentsMessage));

                    templateEndpoint?.Dispose();
                    templateEndpoint = null;

                    // The customer object is disposed with this model unless a save handed it on
                    // in SavedArgs, in which case the receiver keeps using it.
                    if (!customerHandedOff)
                        customer?.Dispose();
                    customer = null;

                    InventoryCommand = null;
                    ParseCommand = null;
                    AttachmentsCommand = null;
                    SaveCommand = null;
                    CloseCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Pushes the inventory page and passes RichTextControlId, so the RichTextMessage it later
        /// sends matches Init's handler. Only a popup model hides itself, and only after the push
        /// has completed.
        /// </summary>
        public async void Inventory()
        {
            await NavigationService.PushPage(PageModelHelper.ResolvePageModel<InventoryPageModel, InventoryPageModel.PageContext>(
                new InventoryPageModel.PageContext
                {
                    PreviousPage = Constants.PageTypes.RichTextPopup,
                    PreviousPageContextId = RichTextControlId
                }));

            if (this is RichTextPopupPageModel)
            {
                IsVisible = false;
                InputTransparent = true;
            }
        }

        /// <summary>
        /// Blank input does nothing, although the finally block still clears IsLoadingData. Any
        /// failure is logged and leaves ParsedHtml unchanged; this includes an unsuccessful
        /// response, a null result or a blank returned body.
        /// </summary>
        private async void Parse(string htmlToParse)
        {
            try
            {
                // Don't try to parse doc if it's empty

                if (!string.IsNullOrWhiteSpace(htmlToParse))
                {
                    // Show loading data message, if needed

                    IsLoadingData = true;

                    // Create email to parse

                    var email = new Email();
                    if (customer?.Id != null)
                        email.PersonId = (int)customer.Id;
                    if (customer?.OpportunityId != null)
                        email.OpportunityId = (int)customer.OpportunityId;
                    email.Subject = "ALNOVIA RichText OnDemand Parse";
                    email.To = customer.EmailAddress;
                    email.DateReceived = DateTime.Now;
                    email.CompanyId = ClientService.CurrentUser.CurrentCompanyId;
                    email.EmployeeId = ClientService.CurrentUser.CurrentUserId;
                    email.ChildCompanyId = customer.CompanyId;
                    // Escaped angle brackets are turned back into real ones so template tags typed
                    // in the editor reach the server as markup, e.g. "&lt;Name&gt;" becomes
                    // "<Name>".
                    email.Body = htmlToParse.Replace("&lt;", "<").Replace("&gt;", ">");

                    // CustomerId falls back to -1 when the customer has no Id. For example, a null
                    // Id and a null OpportunityId give CustomerId -1 and DealId null.
                    var messageBody = new ContactMessageBody
                    {
                        CustomerId = email.PersonId != null ? (int)email.PersonId : -1,
                        DealId = email.OpportunityId,
                        Subject = email.Subject,
                        Body = email.Body
                    };

                    // Parse the email

                    var response = await templateEndpoint.PostAsync<EmailTemplate, ContactMessageBody>(messageBody);
                    if ((response?.Success != true) || (response?.Result == null) || string.IsNullOrWhiteSpace(response.Result.Body))
                        throw new Exception("An unknown exception occurred while trying to parse the document.");

                    ParsedHtml = response.Result.Body;
                }
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "parse the document")));
            }
            finally
            {
                IsLoadingData = false;
            }
        }

        /// <summary>
        /// Builds the attachments popup and its model by hand and initialises the model with this
        /// InstanceID and the current list. The popup's answer therefore arrives through the
        /// AttachmentsMessage subscription set up in Init.
        /// </summary>
        public async void ShowAttachments()
        {
            var popupPage = new AttachmentsPopupPage();
            
            var popupModel = new AttachmentsPopupPageModel();
            popupPage.BindingContext = popupModel;
            popupModel.Init(new AttachmentsPopupPageModel.InitArgs { SourceContextId = InstanceID, Attachments = Attachments });

            await NavigationService.PushPopUpPage(popupPage);
        }

        // Emits save request message

        public void Save()
        {
            // The editor's HTML comes back as the callback's result, and all navigation happens
            // inside the callback, not when Save returns. RichTextControlId must already be set,
            // or reading its Value throws.
            MessagingCenter.Send(new RichTextMessage(RichTextControlId.Value, RichTextMessage.CommandTypes.Save, (async (result) =>
            {
                // Calculate args

                var html = result as string;
                var args = new SavedArgs
                {
                    Customer = customer,
                    Html = html,
                    Attachments = Attachments
                };
                // Set before any navigation starts, so from here on Dispose does not dispose the
                // customer held by the args.
                customerHandedOff = true;

                // Do navigation based on save action

                if (saveNavAction == SaveNavActions.Pop)
                {
                    // A popup is popped with the args as its result; a standard page is popped
                    // with the args passed back.
                    if (pageType == PageTypes.Popup)
                        await NavigationService.PopPopupPage(false, true, args);
                    else
                        await NavigationService.PopPage(args, true);
                }
                else if (saveNavAction == SaveNavActions.SendEmailPage)
                {
                    // The SendEmailPage is pushed first, and only afterwards is this page or popup
                    // removed, so the new page is already on the stack when this one leaves.
                    await NavigationService.PushPage(PageModelHelper.ResolvePageModel<SendEmailPageModel, SavedArgs>(args, showNavBar: true));

                    if (pageType == PageTypes.Popup)
                        await NavigationService.PopPopupPage(false, true);
                    else
                        await NavigationService.RemovePage(InstanceID, true);
                }
            })), nameof(RichTextMessage));
        }

        // Emits confirm close request message

        private void ConfirmClose()
        {
            // The callback result is converted to a bool that says whether the document has
            // content. A result that cannot be converted throws, is logged, and leaves the page
            // open.
            MessagingCenter.Send(new RichTextMessage(RichTextControlId.Value, RichTextMessage.CommandTypes.ConfirmClose, async (result) =>
            {
                // Check if changes have been made that should be saved

                try
                {
                    bool docHasContent = Convert.ToBoolean(result);
                    // Example: an empty document with changed attachments gives false OR true,
                    // which is true, so the user is asked.
                    bool saveChanges = docHasContent || attachmentsHasChanges;

                    // If there are changes, ask if they should be saved

                    if (!saveChanges)
                    {
                        Close(false);
                        return;
                    }

                    // Close is passed as the confirmation callback. Its bool argument sends a true
                    // answer through Save and a false one straight to closing.
                    await UtilsHelper.PageUtility.DisplayConfirmation(Title, "Changes have been detected. Would you like to save your changes now?", Close);
                }
                catch (Exception ex)
                {
                    LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType()), string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "determine whether any changes have been made to the rich-text document")));
                }
            }), nameof(RichTextMessage));
        }

        /// <summary>
        /// The hardware or navigation back button goes through the same change check as
        /// CloseCommand.
        /// </summary>
        public override void BackButtonClicked()
        {
            ConfirmClose();
        }

        // Close the page (or page popup)

        private async void Close(bool saveChanges)
        {
            // Save performs its own navigation once the editor returns the HTML, so nothing more
            // is done here.
            if (saveChanges)
            {
                Save();
                return;
            }

            // A popup is removed from the popup stack by InstanceID; a standard page is removed
            // from the page stack.
            if (pageType == PageTypes.Popup)
                await NavigationService.RemovePopupPage(InstanceID);
            else
                await NavigationService.RemovePage(InstanceID, true);
        }


        #endregion
    }
}
