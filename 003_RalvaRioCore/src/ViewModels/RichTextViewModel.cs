/*
 * A view model for a rich-text editor control that never touches the editor directly. Formatting,
 * parse, save and change checks go out as RichTextMessage broadcasts through MessagingCenter,
 * tagged with ControlId. Replies come back either through a callback carried in the message or
 * through the RichTextMessage and AttachmentsMessage subscriptions that Init registers, which
 * ignore any other ControlId. Parse sends the editor's HTML to the "ContactTemplates" endpoint and
 * stores the returned body in ParsedHtml, while the attachments list is shared with a popup whose
 * updates feed both Attachments and the answer HasChanges gives. ControlId must be set before any
 * command runs, and Dispose removes the subscriptions Init added.
 */
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using FreshMvvm;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using Xamarin.Forms;
using static RalvaRio.Util.Helpers.Constants.Logging;
using static RalvaRio.Util.Helpers.Constants.PageTypes;

namespace RalvaRio.Core.ViewModels {
    public class RichTextViewModel : LightViewModel {
        #region Fields

        /// <summary>
        /// Created in the constructor. Only Parse posts to it, and Dispose releases it.
        /// </summary>
        private IEndpointService<EmailTemplate> templateEndpoint;
        /// <summary>
        /// Set only by AttachmentsMessage updates. HasChanges ORs it into the editor's own answer.
        /// </summary>
        private bool attachmentsHasChanges;

        /// <summary>
        /// Optional. When present, Parse passes the HTML through its prepare step before the
        /// request and its process step after it.
        /// </summary>
        private eBrochureData eBrochureData;

        private string placeholderText;
        private string html;
        private string parsedHtml;
        /// <summary>
        /// Each inner list is one row of phone toolbar items. The row properties below index into
        /// it by position.
        /// </summary>
        private List<List<ToolbarItem>> toolbarItemsPhone = new List<List<ToolbarItem>>();
        private List<ToolbarItem> toolbarItemsTablet = new List<ToolbarItem>();
		private List<Attachment> attachments = new List<Attachment>();
        private RichTextVehicle selectedInventory;
        private bool showInventory;
        /// <summary>
        /// Backing field for isLoadingData, which broadcasts every assignment.
        /// </summary>
        private bool _isLoadingData;

        private ExtendedCommand<string> executeScriptCommand;
        private ExtendedCommand inventoryCommand;
        private ExtendedCommand parseCommand;
        private ExtendedCommand attachmentsCommand;

        #endregion

        #region Private Properties

        /// <summary>
        /// Read from ServiceHelper on each access rather than cached in a field.
        /// </summary>
        private INavigationService navigationService => ServiceHelper.NavigationService;
        private IClientService clientService => ServiceHelper.ClientService;

        /// <summary>
        /// Supplies the person, opportunity, email address and company IDs for Parse. Dispose
        /// releases it.
        /// </summary>
        private ALNOVIACustomer customer { get; set; }

        #endregion

        #region Public Properties

        /// <summary>
        /// Identifies this editor instance in every message. Outgoing commands read
        /// ControlId.Value, so a null ControlId makes them throw InvalidOperationException.
        /// Incoming messages whose id differs are ignored.
        /// </summary>
        public Guid? ControlId { get; set; }

        #region Toolbar Items

        /// <summary>
        /// Each button getter builds a new item on every read. The formatting buttons all share
        /// ExecuteScriptCommand and differ only in the script name each one's constructor puts in
        /// CommandParameter.
        /// </summary>
        public BoldToolbarItem BoldButton => new BoldToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public ItalicToolbarItem ItalicButton => new ItalicToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public UnderlineToolbarItem UnderlineButton => new UnderlineToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public OutdentToolbarItem OutdentButton => new OutdentToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public IndentToolbarItem IndentButton => new IndentToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public HideKeyboardToolbarItem HideKeyboardButton => new HideKeyboardToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public NumberedListToolbarItem NumberedListButton => new NumberedListToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public BulletedListToolbarItem BulletedListButton => new BulletedListToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public InsertLinkToolbarItem InsertLinkButton => new InsertLinkToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public InsertVideoLinkToolbarItem InsertVideoLinkButton => new InsertVideoLinkToolbarItem() {
            Command = ExecuteScriptCommand
        };

        /// <summary>
        /// The Inventory and Parse buttons use their own parameterless commands and set no
        /// CommandParameter.
        /// </summary>
        public InventoryToolbarItem InventoryButton => new InventoryToolbarItem() {
            Command = InventoryCommand
        };

        public ParseToolbarItem ParseButton => new ParseToolbarItem() {
            Command = ParseCommand
        };

        /// <summary>
        /// File attachment goes through ExecuteScriptCommand as a script, not through
        /// AttachmentsCommand.
        /// </summary>
        public AttachFileToolbarItem AttachFileButton => new AttachFileToolbarItem() {
            Command = ExecuteScriptCommand
        };

        public CodeEditorToolbarItem CodeEditorButton => new CodeEditorToolbarItem() {
            Command = ExecuteScriptCommand
        };

        /// <summary>
        /// A row is null when too few rows were supplied. For example, with two rows RowOne and
        /// RowTwo return lists and RowThree returns null. These values are computed on each read.
        /// </summary>
        public List<ToolbarItem> ToolbarItemsPhoneRowOne => ToolbarItemsPhone.Count < 1 ? null : ToolbarItemsPhone[0];
        public List<ToolbarItem> ToolbarItemsPhoneRowTwo => ToolbarItemsPhone.Count < 2 ? null : ToolbarItemsPhone[1];
        public List<ToolbarItem> ToolbarItemsPhoneRowThree => ToolbarItemsPhone.Count < 3 ? null : ToolbarItemsPhone[2];

        public int ToolbarRowsCount => ToolbarItemsPhone.Count;

        #endregion

        public List<List<ToolbarItem>> ToolbarItemsPhone {
            get => toolbarItemsPhone;
            set {
                toolbarItemsPhone = value;
                RaisePropertyChanged();
            }
        }

        public List<ToolbarItem> ToolbarItemsTablet {
            get => toolbarItemsTablet;
            set {
                toolbarItemsTablet = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Android tablets get a 24 top margin as well as 16 on the sides. Every other device gets
        /// 16 left and right and no vertical margin.
        /// </summary>
        public Thickness EditorToolbarMargin {
            get {
                return (Device.Idiom == TargetIdiom.Tablet && Device.RuntimePlatform == Device.Android) ? new Thickness(16, 24, 16, 0) : new Thickness(16, 0);
            }
        }

        public string PlaceholderText {
            get => placeholderText;
            set {
                placeholderText = value;
                this.RaisePropertyChanged(() => PlaceholderText);
            }
        }

        public string Html {
            get => html;
            set {
                html = value;
                this.RaisePropertyChanged(() => Html);
            }
        }

        public string ParsedHtml {
            get => parsedHtml;
            set {
                parsedHtml = value;
                this.RaisePropertyChanged(() => ParsedHtml);
            }
        }

        /// <summary>
        /// Replacing the list also raises the three properties derived from it, so bindings on the
        /// count, flag and button text refresh too.
        /// </summary>
        public List<Attachment> Attachments {
            get => attachments;
            set {
                attachments = value;
                RaisePropertyChanged(nameof(Attachments));
                RaisePropertyChanged(() => AttachmentsCount);
                RaisePropertyChanged(() => HasAttachments);
                RaisePropertyChanged(() => AttachmentsButtonText);
            }
        }

        /// <summary>
        /// Only items whose IsValid is true are counted. For example, three attachments with one
        /// invalid give 2 and "ATTACHMENTS (2)". A null list gives 0 and false, and the text shows
        /// "ATTACHMENTS ()" because the null count interpolates as empty.
        /// </summary>
        public int AttachmentsCount => Attachments?.Count(a => a.IsValid) ?? 0;
        public bool HasAttachments => Attachments?.Any(a => a.IsValid) == true;
        public string AttachmentsButtonText => $"ATTACHMENTS ({Attachments?.Count(a => a.IsValid)})";

        public RichTextVehicle SelectedInventory {
            get => selectedInventory;
            set {
                selectedInventory = value;
                this.RaisePropertyChanged(() => SelectedInventory);
            }
        }

        public bool ShowInventory {
            get => showInventory;
            set {
                showInventory = value;
                this.RaisePropertyChanged(() => ShowInventory);
            }
        }

        /// <summary>
        /// Every assignment sends a LoadingDataMessage under "LoadingData", even when the value is
        /// unchanged. Parse sets it to true and clears it in its finally block.
        /// </summary>
        private bool isLoadingData {
            get => _isLoadingData;
            set {
                _isLoadingData = value;
                MessagingCenter.Send(new LoadingDataMessage(_isLoadingData), "LoadingData");
            }
        }

        /// <summary>
        /// The command properties are settable so Dispose can null them.
        /// </summary>
        public ExtendedCommand<string> ExecuteScriptCommand {
            get => executeScriptCommand;
            set {
                executeScriptCommand = value; RaisePropertyChanged();
            }
        }

        public ExtendedCommand InventoryCommand {
            get => inventoryCommand;
            set {
                inventoryCommand = value;
                this.RaisePropertyChanged(() => InventoryCommand);
            }
        }

        public ExtendedCommand ParseCommand {
            get => parseCommand;
            set {
                parseCommand = value;
                this.RaisePropertyChanged(() => ParseCommand);
            }
        }

        public ExtendedCommand AttachmentsCommand {
            get => attachmentsCommand;
            set {
                attachmentsCommand = value;
                this.RaisePropertyChanged(() => AttachmentsCommand);
            }
        }

        #endregion

        /// <summary>
        /// The endpoint is created immediately through clientService. Only the script command is
        /// built with swallowException set.
        /// </summary>
        public RichTextViewModel() {
            templateEndpoint = clientService.AppEndpoint<EmailTemplate>("ContactTemplates");
            ExecuteScriptCommand = new ExtendedCommand<string>(ExecuteScript, swallowException: true);
            InventoryCommand = new ExtendedCommand(Inventory);
            ParseCommand = new ExtendedCommand(Parse);
            AttachmentsCommand = new ExtendedCommand(ShowAttachments);
        }

        #region Public Methods

        /// <summary>
        /// Copies the arguments into the bindable properties and then subscribes to the two message
        /// channels that target this control.
        /// </summary>
        public void Init(InitArgs initArgs) {
            ToolbarItemsPhone = initArgs.ToolbarItemsPhone;
            ToolbarItemsTablet = initArgs.TooolbarItemsTablet;
            customer = initArgs.Customer;
            PlaceholderText = initArgs.PlaceholderText;
            Attachments = initArgs.Attachments ?? new List<Attachment>();
            eBrochureData = initArgs.eBrochureData;


            // Blank or whitespace HTML becomes an empty paragraph with a line break, so Html is
            // never empty after Init.
            string initialHtml = string.IsNullOrWhiteSpace(initArgs.Html) ? "<p><br></p>" : initArgs.Html;
            Html = initialHtml;

            // An AttachmentsChanged message re-raises the count, flag and button text without
            // replacing the list. An InventorySelected message stores CommandArgs as a
            // RichTextVehicle, which becomes null if the argument is another type.
            MessagingCenter.Subscribe<RichTextMessage>(this, "RichTextMessage", message => {
                if (message.ObjectId == ControlId) {
                    if (message.Command == RichTextMessage.CommandTypes.AttachmentsChanged) {
                        RaisePropertyChanged(() => AttachmentsCount);
                        RaisePropertyChanged(() => HasAttachments);
                        RaisePropertyChanged(() => AttachmentsButtonText);
                    }
                    if (message.Command == RichTextMessage.CommandTypes.InventorySelected) {
                        SelectedInventory = message.CommandArgs as RichTextVehicle;
                    }
                }
            });

            // Only the attachments popup's updates addressed to this control replace the list.
            // The Attachments setter then raises the count, flag and button text.
            MessagingCenter.Subscribe<AttachmentsMessage>(this, "AttachmentsMessage", message => {
                if (message.TargetId == ControlId && message.Command == AttachmentsMessage.CommandTypes.Update) {
                    Attachments = message.Attachments;
                    // The flag is sticky: once any update from the attachments popup reports
                    // changes, it stays true for the life of this view model, even if a later save
                    // reports none.
                    attachmentsHasChanges = attachmentsHasChanges || message.HasChanges;
                }
            });
        }

        /// <summary>
        /// Cleanup is skipped when IsDisposed is already true, but base.Dispose is called either
        /// way. Setting Attachments to null goes through its setter, so the derived properties then
        /// read 0 and false.
        /// </summary>
        public override void Dispose(bool disposing) {
            if (!IsDisposed) {
                if (disposing) {
                    // The subscriptions are removed before the fields are nulled, so a late
                    // message can't reach a cleared field.
                    MessagingCenter.Unsubscribe<RichTextMessage>(this, "RichTextMessage");
                    MessagingCenter.Unsubscribe<AttachmentsMessage>(this, "AttachmentsMessage");
                    templateEndpoint?.Dispose();
                    templateEndpoint = null;
                    customer?.Dispose();
                    customer = null;
                    Attachments?.Dispose();
                    Attachments = null;
                    Html = null;
                    ParsedHtml = null;
                    ExecuteScriptCommand = null;
                    InventoryCommand = null;
                    ParseCommand = null;
                    AttachmentsCommand = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Forwards the toolbar item's script name to the editor with the same ControlId. The
        /// command swallows exceptions, including the one from ControlId.Value when ControlId is
        /// null.
        /// </summary>
        private void ExecuteScript(string script) {
            MessagingCenter.Send(new RichTextMessage(ControlId.Value, RichTextMessage.CommandTypes.ExecuteScript) {
                CommandArgs = script
            }, "RichTextMessage");
        }

        /// <summary>
        /// Opens the inventory page with RichTextEditor as the previous page and this ControlId as
        /// its context. Init's InventorySelected handler is where a selection addressed to this
        /// ControlId gets stored.
        /// </summary>
        public async void Inventory() {
            InventoryPageModel.PageContext pageContext = new InventoryPageModel.PageContext() {
                PreviousPage = RichTextEditor,
                PreviousPageContextId = ControlId
            };
            await navigationService.PushPage(PageModelHelper.ResolvePageModel<InventoryPageModel, InventoryPageModel.PageContext>(pageContext, true));
        }

        /// <summary>
        /// Works in two stages. It first asks the editor for its current HTML through a Parse
        /// message. The callback then builds the request, posts it, and stores the server's result
        /// in ParsedHtml. Blank editor HTML ends the callback before the loading flag is set or any
        /// request is made.
        /// </summary>
        private void Parse() {
            MessagingCenter.Send(new RichTextMessage(ControlId.Value, RichTextMessage.CommandTypes.Parse, async result => {
                string html = result as string;
                if (string.IsNullOrWhiteSpace(html)) { return; }

                try {
                    isLoadingData = true;

                    var email = new Email();

                    // The customer IDs are copied only when present, so with no customer both stay
                    // null.
                    if (customer?.Id.HasValue == true) { email.PersonId = (int)customer.Id.Value; }
                    if (customer?.OpportunityId.HasValue == true) { email.OpportunityId = (int)customer.OpportunityId.Value; }

                    email.Subject = "ALNOVIA RichText OnDemand Parse";
                    email.To = customer?.EmailAddress;
                    email.DateReceived = DateTime.Now;
                    email.CompanyId = clientService.CurrentUser.CurrentCompanyId;
                    email.EmployeeId = clientService.CurrentUser.CurrentUserId;
                    // Falls back to the current user's child company when the customer is missing
                    // or has no CompanyId.
                    email.ChildCompanyId = customer?.CompanyId ?? clientService.CurrentUser.CurrentChildCompanyId;

                    email.Body = html;
                    if (eBrochureData != null) { email.Body = eBrochureData.PrepareForOnDemandParse(email.Body); }

                    // This runs after the eBrochure preparation, so it also affects that step's
                    // output. For example, "&lt;b&gt;" becomes "<b>".
                    email.Body = email.Body.Replace("&lt;", "<").Replace("&gt;", ">");

                    // Only these four values are sent. CustomerId is -1 when no person id was
                    // found.
                    var body = new ContactMessageBody() {
                        CustomerId = email.PersonId ?? -1,
                        DealId = email.OpportunityId,
                        Subject = email.Subject,
                        Body = email.Body,
                    };
                    var response = await templateEndpoint.PostAsync<EmailTemplate, ContactMessageBody>(body);
                    // An unsuccessful response, a missing result or a blank body throws. That
                    // exception is caught below, so ParsedHtml keeps its previous value.
                    if (response?.Success != true ||
                        response?.Result == null ||
                        string.IsNullOrWhiteSpace(response.Result.Body)) {
                        throw new Exception("An unknown exception occurred while trying to parse the document.");
                    }

                    string parsed = response.Result.Body;
                    // The eBrochure post-processing runs only on a successful, non-blank result.
                    if (eBrochureData != null) { parsed = eBrochureData.ProcessOnDemandParseResult(parsed); }

                    ParsedHtml = parsed;
                }
                catch (Exception ex) {
                    // Failures from the request and the eBrochure steps are logged here and are
                    // not rethrown.
                    LogException(new ExceptionLoggingInfo(ex,
                        Logger.CallerFullName(GetType()),
                        $"{string.Format(ExceptionMessages.GenericExceptionFormat, "parse the document")}",
                        true
                    ));
                }
                finally {
                    // Runs on every path once the try block is entered, so the loading indicator
                    // is cleared after failures too.
                    isLoadingData = false;
                }
            }), "RichTextMessage");
        }

        /// <summary>
        /// The popup gets the live list, not a copy. Its edits come back through an
        /// AttachmentsMessage Update targeted at this ControlId.
        /// </summary>
        public async void ShowAttachments() {
            var page = new AttachmentsPopupPage();
            var model = new AttachmentsPopupPageModel();
            var args = new AttachmentsPopupPageModel.InitArgs() {
                SourceContextId = ControlId.Value,
                Attachments = Attachments,
            };
            // The model is bound and initialized before the popup is pushed. Building the
            // arguments reads ControlId.Value, so this also throws when ControlId is null.
            page.BindingContext = model;
            model.Init(args);

            await navigationService.PushPopUpPage(page);
        }

        /// <summary>
        /// Only GetText and GetHtml are accepted, and any other command throws before a message is
        /// sent. A non-string reply from the editor gives null Html. The callback receives the
        /// DeepClone result instead of args that hold this model's live Attachments list.
        /// </summary>
        public void Save(RichTextMessage.CommandTypes command, Action<SavedArgs> callback) {
            if (command != RichTextMessage.CommandTypes.GetText &&
                command != RichTextMessage.CommandTypes.GetHtml) { throw new Exception("Command not supported."); }

            MessagingCenter.Send(new RichTextMessage(ControlId.Value, command, result => {
                string html = result as string;
                SavedArgs args = new SavedArgs() {
                    Html = html,
                    Attachments = Attachments
                };

                args = args.DeepClone();

                callback?.Invoke(args);
            }), "RichTextMessage");
        }

        /// <summary>
        /// The result is true when the editor reports changes or an earlier attachments update did.
        /// For example, the editor answering false after an update with changes still yields true.
        /// Convert.ToBoolean turns null into false. A value it can't convert throws, which is
        /// logged, and the callback is not invoked.
        /// </summary>
        public void HasChanges(Action<bool> callback) {
            MessagingCenter.Send(new RichTextMessage(ControlId.Value, RichTextMessage.CommandTypes.HasChanges, result => {
                try {
                    bool hasChanges = Convert.ToBoolean(result) || attachmentsHasChanges;
                    callback?.Invoke(hasChanges);
                }
                catch (Exception ex) {
                    LogException(new ExceptionLoggingInfo(ex,
                        Logger.CallerFullName(GetType()),
                        $"{string.Format(ExceptionMessages.GenericExceptionFormat, "determine whether any changes have been made to the rich-text document")}"
                    ));
                }
            }), "RichTextMessage");
        }

        #endregion

        #region Helper Classes

        /// <summary>
        /// By default both toolbar lists are empty, the placeholder is "Compose..." and there are
        /// no attachments. Init still replaces a null Attachments with an empty list.
        /// </summary>
        public class InitArgs {
            public List<List<ToolbarItem>> ToolbarItemsPhone { get; set; } = new List<List<ToolbarItem>>();
            public List<ToolbarItem> TooolbarItemsTablet { get; set; } = new List<ToolbarItem>();
            public ALNOVIACustomer Customer { get; set; }
            public string Html { get; set; }
            public string PlaceholderText { get; set; } = "Compose...";
            public List<Attachment> Attachments { get; set; } = new List<Attachment>();
            public eBrochureData eBrochureData { get; set; }

            /// <summary>
            /// Init copies these references as they are. Disposing the args after Init therefore
            /// affects the same customer and lists that the view model is still using.
            /// eBrochureData and PlaceholderText are left untouched.
            /// </summary>
            public virtual void Dispose() {
                ToolbarItemsPhone?.Dispose();
                ToolbarItemsPhone = null;
                TooolbarItemsTablet?.Dispose();
                TooolbarItemsTablet = null;
                Customer?.Dispose();
                Customer = null;
                Html = null;
                Attachments?.Dispose();
                Attachments = null;
            }
        }

        /// <summary>
        /// The payload handed to the callback that Save receives: the editor's reply and the
        /// attachments.
        /// </summary>
        public class SavedArgs {
            public string Html { get; set; }
            public List<Attachment> Attachments { get; set; }

            public void Dispose() {
                Html = null;
                Attachments?.Dispose();
                Attachments = null;
            }
        }

        #region Toolbar Items

        /// <summary>
        /// The icon defaults to 32 on tablets and 28 elsewhere. AutomationId swaps "ToolbarItem"
        /// for "Button" in the type name and appends the idiom, so BoldToolbarItem on a phone gives
        /// "BoldButtonPhone". LogValue reports the icon name.
        /// </summary>
        public abstract class ToolbarItem : ILogItem {
            public double IconSize { get; set; } = Device.Idiom == TargetIdiom.Tablet ? 32 : 28;
            public Thickness Margin { get; set; } = new Thickness(0);
            public string Icon { get; set; }
            public ExtendedCommand Command { get; set; }
            public string CommandParameter { get; set; }
            public virtual string AutomationId => $"{GetType().Name.Replace("ToolbarItem", "Button")}{Device.Idiom}";

            public string LogValue => Icon;
        }

        public class BoldToolbarItem : ToolbarItem {
            public BoldToolbarItem() {
                Icon = "md-format-bold";
                CommandParameter = RichTextScriptCommands.BOLD;
            }
        }

        public class ItalicToolbarItem : ToolbarItem {
            public ItalicToolbarItem() {
                Icon = "md-format-italic";
                CommandParameter = RichTextScriptCommands.ITALIC;
            }
        }

        public class UnderlineToolbarItem : ToolbarItem {
            public UnderlineToolbarItem() {
                Icon = "md-format-underlined";
                CommandParameter = RichTextScriptCommands.UNDERLINE;
            }
        }

        public class OutdentToolbarItem : ToolbarItem {
            public OutdentToolbarItem() {
                Icon = "md-format-indent-decrease";
                CommandParameter = RichTextScriptCommands.OUTDENT;
            }
        }

        public class IndentToolbarItem : ToolbarItem {
            public IndentToolbarItem() {
                Icon = "md-format-indent-increase";
                CommandParameter = RichTextScriptCommands.INDENT;
            }
        }

        public class HideKeyboardToolbarItem : ToolbarItem {
            public HideKeyboardToolbarItem() {
                Icon = "md-keyboard-hide";
                CommandParameter = RichTextScriptCommands.HIDE_KEYBOARD;
            }
        }

        public class NumberedListToolbarItem : ToolbarItem {
            public NumberedListToolbarItem() {
                Icon = "md-format-list-numbered";
                CommandParameter = RichTextScriptCommands.ORDERED_LIST;
            }
        }

        public class BulletedListToolbarItem : ToolbarItem {
            public BulletedListToolbarItem() {
                Icon = "md-format-list-bulleted";
                CommandParameter = RichTextScriptCommands.BULLETED_LIST;
            }
        }

        public class InsertLinkToolbarItem : ToolbarItem {
            public InsertLinkToolbarItem() {
                Icon = "md-insert-link";
                CommandParameter = RichTextScriptCommands.INSERT_LINK;
            }
        }

        public class InsertVideoLinkToolbarItem : ToolbarItem {
            public InsertVideoLinkToolbarItem() {
                Icon = "md-local-movies";
                CommandParameter = RichTextScriptCommands.INSERT_VIDEO_LINK;
            }
        }

        /// <summary>
        /// No CommandParameter is set, because InventoryCommand takes no argument.
        /// </summary>
        public class InventoryToolbarItem : ToolbarItem {
            public InventoryToolbarItem() {
                Icon = "md-directions-car";
            }
        }

        public class ParseToolbarItem : ToolbarItem {
            public ParseToolbarItem() {
                Icon = "md-merge-type";
            }
        }

        public class AttachFileToolbarItem : ToolbarItem {
            public AttachFileToolbarItem() {
                Icon = "md-attach-file";
                // Overrides the base icon size, using 24 on phones and 28 on other devices. Phones
                // also get a -8 left margin.
                IconSize = Device.Idiom == TargetIdiom.Phone ? 24 : 28;
                Margin = Device.Idiom == TargetIdiom.Phone ? new Thickness(-8, 0, 0, 0) : new Thickness(0);
                CommandParameter = RichTextScriptCommands.IMAGE_PICKER;
            }
        }

        public class CodeEditorToolbarItem : ToolbarItem {
            public CodeEditorToolbarItem() {
                Icon = "md-code";
                CommandParameter = RichTextScriptCommands.CODE_EDITOR;
            }
        }

        #endregion

        #endregion
    }
}
