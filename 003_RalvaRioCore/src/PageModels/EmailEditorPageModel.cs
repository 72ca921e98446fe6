/*
 * Drives an email editor page built around a rich-text view model. Init merges the caller's
 * InitArgs with its Context, sets the title and a platform-specific toolbar margin, and builds
 * phone and tablet toolbar layouts before initialising the view model. Save asks the view model
 * for HTML and wraps the result, together with the Context, in a cloned SharedData. That data
 * either goes forward to the send page or is returned to the previous page. The close command and
 * the back button both check for unsaved changes first and may route through Save.
 */
using System;
using System.Collections.Generic;
using RalvaRio.Controls.Models;
using RalvaRio.Core.Models;
using RalvaRio.Core.ViewModels;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using static RalvaRio.Util.Models.RichTextMessage;
using RalvaRio.Util.PageModels;
using FreshMvvm;
using Thickness = Xamarin.Forms.Thickness;

namespace RalvaRio.Core.PageModels
{
    public class EmailEditorPageModel : BasePageModel
    {
        /// <summary>
        /// Carries the editing context and header text on top of the view model's own init
        /// arguments. Dispose releases the Context, and through it the Customer, before the base
        /// arguments.
        /// </summary>
        public class InitArgs : RichTextViewModel.InitArgs
        {
            public Context Context { get; set; }

            public string Title { get; set; } = "RichText Editor";
            public string TitleFootnote { get; set; }

            public override void Dispose()
            {
                Context?.Dispose();
                Context = null;

                base.Dispose();
            }
        }

        /// <summary>
        /// Describes where the editor was opened from. Save branches on SourcePage, and Init uses
        /// Customer and eBrochureData only as fallbacks. Dispose releases only Customer.
        /// </summary>
        public class Context
        {
            public RalvaRio.Util.Helpers.Constants.PageTypes SourcePage { get; set; } =
                RalvaRio.Util.Helpers.Constants.PageTypes.Unknown;
            public Guid? SourceId { get; set; }
            public ALNOVIACustomer Customer { get; set; }
            public eBrochureData eBrochureData { get; set; }

            public void Dispose()
            {
                Customer?.Dispose();
                Customer = null;
            }
        }

        /// <summary>
        /// Payload handed to the next or previous page by Save. SharedBy marks the editor as the
        /// page that produced it.
        /// </summary>
        public class SharedData
        {
            public Context Context { get; set; }
            public RalvaRio.Core.ViewModels.RichTextViewModel.SavedArgs SavedArgs { get; set; }
            public RalvaRio.Util.Helpers.Constants.PageTypes SharedBy { get; set; } =
                RalvaRio.Util.Helpers.Constants.PageTypes.RichTextEditor;

            public void Dispose()
            {
                Context?.Dispose();
                Context = null;

                SavedArgs?.Dispose();
                SavedArgs = null;
            }
        }

        private InitArgs initArgs;
        private string title;
        private string titleFootnote;
        private Thickness topToolbarMargin = new Thickness(0);
        private ExtendedCommand saveCommand;
        private ExtendedCommand closeCommand;

        #region Properties

        public override bool UnregisterUnsubscribeOnDisappearing => false;

        public string Title
        {
            get => title;
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string TitleFootnote
        {
            get => titleFootnote;
            set
            {
                titleFootnote = value;
                // IsTitleFootnoteVisible is computed from this value and has no setter, so its
                // change notification is raised here.
                RaisePropertyChanged("TitleFootnote");
                RaisePropertyChanged(() => IsTitleFootnoteVisible);
            }
        }

        public bool IsTitleFootnoteVisible => !string.IsNullOrEmpty(TitleFootnote);

        public Thickness TopToolbarMargin
        {
            get => topToolbarMargin;
            set
            {
                topToolbarMargin = value;
                RaisePropertyChanged("TopToolbarMargin");
            }
        }

        public ExtendedCommand SaveCommand
        {
            get => saveCommand;
            set
            {
                saveCommand = value;
                RaisePropertyChanged(() => SaveCommand);
            }
        }

        public ExtendedCommand CloseCommand
        {
            get => closeCommand;
            set
            {
                closeCommand = value;
                RaisePropertyChanged(() => CloseCommand);
            }
        }

        /// <summary>
        /// Created eagerly so Init can pass it the arguments; Dispose disposes it and sets it to
        /// null.
        /// </summary>
        public RichTextViewModel RichTextViewModel { get; set; } = new RichTextViewModel();
        #endregion


        public EmailEditorPageModel()
            : base("Unknown Page", false)
        {
            SaveCommand = new ExtendedCommand(Save);
            // Closing is bound to ConfirmClose rather than Close, so the command always passes
            // through the unsaved-changes check.
            CloseCommand = new ExtendedCommand(ConfirmClose);
        }

        public override void Init(object initData)
        {
            // Init requires initData to be an InitArgs with a non-null Context. Customer or
            // eBrochureData values set directly on the arguments win, and the Context only fills
            // nulls; for example, a null Customer with Context.Customer set ends up as
            // Context.Customer.
            initArgs = initData as InitArgs;
            initArgs.Customer = initArgs.Customer ?? initArgs.Context.Customer;
            initArgs.eBrochureData = initArgs.eBrochureData ?? initArgs.Context.eBrochureData;
            PageTitle = initArgs.Title;
            Title = initArgs.Title;
            TitleFootnote = initArgs.TitleFootnote;

            // iOS tablets get 16 left/right and 8 top/bottom, and iOS phones get 16 left/right
            // only. Android pulls the bottom up by 12 with a negative margin. Any other platform
            // or idiom keeps the zero default.
            if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform ==
                Plugin.DeviceInfo.Abstractions.Platform.iOS)
            {
                if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Idiom ==
                    Plugin.DeviceInfo.Abstractions.Idiom.Tablet)
                {
                    TopToolbarMargin = new Thickness(16, 8);
                }

                if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Idiom ==
                    Plugin.DeviceInfo.Abstractions.Idiom.Phone)
                {
                    TopToolbarMargin = new Thickness(16, 0);
                }
            }

            if (Plugin.DeviceInfo.CrossDeviceInfo.Current.Platform ==
                Plugin.DeviceInfo.Abstractions.Platform.Android)
            {
                TopToolbarMargin = new Thickness(0, 0, 0, -12);
            }

            // The phone layout spreads 13 buttons over three rows: formatting plus hide-keyboard,
            // then lists, links and insert actions, then the code editor alone.
            List<RichTextViewModel.ToolbarItem> row1 = new List<RichTextViewModel.ToolbarItem>
            {
                RichTextViewModel.BoldButton,
                RichTextViewModel.ItalicButton,
                RichTextViewModel.UnderlineButton,
                RichTextViewModel.OutdentButton,
                RichTextViewModel.IndentButton,
                RichTextViewModel.HideKeyboardButton
            };
            List<RichTextViewModel.ToolbarItem> row2 = new List<RichTextViewModel.ToolbarItem>
            {
                RichTextViewModel.NumberedListButton,
                RichTextViewModel.BulletedListButton,
                RichTextViewModel.InsertLinkButton,
                RichTextViewModel.InventoryButton,
                RichTextViewModel.ParseButton,
                RichTextViewModel.AttachFileButton
            };
            List<RichTextViewModel.ToolbarItem> row3 = new List<RichTextViewModel.ToolbarItem>
            {
                RichTextViewModel.CodeEditorButton
            };

            List<List<RichTextViewModel.ToolbarItem>> toolbarItemsPhone = new List<List<RichTextViewModel.ToolbarItem>>
            {
                row1,
                row2,
                row3
            };

            // The tablet layout has the same 13 buttons in a single row, with hide-keyboard moved
            // to the end.
            List<RichTextViewModel.ToolbarItem> toolbarTablet = new List<RichTextViewModel.ToolbarItem>
            {
                RichTextViewModel.BoldButton,
                RichTextViewModel.ItalicButton,
                RichTextViewModel.UnderlineButton,
                RichTextViewModel.OutdentButton,
                RichTextViewModel.IndentButton,
                RichTextViewModel.NumberedListButton,
                RichTextViewModel.BulletedListButton,
                RichTextViewModel.InsertLinkButton,
                RichTextViewModel.InventoryButton,
                RichTextViewModel.ParseButton,
                RichTextViewModel.AttachFileButton,
                RichTextViewModel.CodeEditorButton,
                RichTextViewModel.HideKeyboardButton
            };
            
            // Both layouts must be on initArgs before RichTextViewModel.Init reads them.
            initArgs.ToolbarItemsPhone = toolbarItemsPhone;
            initArgs.TooolbarItemsTablet = toolbarTablet;

            RichTextViewModel.Init(initArgs);
            
            // The base Init runs only after the view model is ready.
            base.Init(initData);
        }

        public override void Dispose(bool disposing)
        {
            // Guarded so a second call does nothing beyond the base call. The commands are cleared
            // through their setters, so change notifications are raised for them.
            if (!IsDisposed)
            {
                if (disposing)
                {
                    initArgs?.Dispose();
                    initArgs = null;

                    RichTextViewModel?.Dispose();
                    RichTextViewModel = null;

                    SaveCommand = null;
                    CloseCommand = null;
                }
            }

            base.Dispose(disposing);
        }

        public void Save()
        {
            // The callback receives the view model's saved result for the HTML request and decides
            // where navigation goes next.
            RichTextViewModel.Save(CommandTypes.GetHtml,
                async (result) =>
                {
                    SharedData sharedData = new SharedData
                    {
                        Context = initArgs.Context,
                        SharedBy = Constants.PageTypes.RichTextEditor,
                        SavedArgs = result
                    };

                    // The clone is passed on instead of the object that still shares
                    // initArgs.Context, which this page disposes in its own Dispose.
                    sharedData = sharedData.DeepClone();

                    // When opened from the email preview, the send page is pushed and this editor
                    // is then removed, so going back from the send page skips the editor. In every
                    // other case the page pops back and hands sharedData to the page beneath.
                    if (initArgs.Context.SourcePage == Constants.PageTypes.PreviewEmail)
                    {
                        await NavigationService.PushPage(PageModelHelper.ResolvePageModel<SendEmailPageModel, SharedData>(sharedData, showNavBar: true));
                        await NavigationService.RemovePage(InstanceID);
                    }
                    else
                    {
                        await NavigationService.PopPage(sharedData, animate: true);
                    }
                });
        }

        private void ConfirmClose()
        {
            // The change check reports through a callback. With no changes the page closes without
            // saving. Otherwise the confirmation's answer is passed straight to Close, so agreeing
            // saves and declining discards.
            RichTextViewModel.HasChanges(async hasChanges =>
            {
                try
                {
                    if (!hasChanges)
                    {
                        Close(false);
                        return;
                    }

                    await UtilsHelper.PageUtility.DisplayConfirmation(Title,
                        "Changes have been detected. Would you like to save your changes now?",
                        Close);

                }
                catch (Exception e)
                {
                    // Failures in the check or the dialog are logged, and the page stays open.
                    LogException(new ExceptionLoggingInfo(e, Logger.CallerFullName(GetType()),
                        string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat,
                            $"determine whether any changes have been made to the rich-text document")));
                }
            });
        }

        public override void BackButtonClicked()
        {
            // Back navigation goes through the same unsaved-changes check as the close command.
            ConfirmClose();
        }

        /// <summary>
        /// Saving does not remove the page here, because Save already navigates away on both of its
        /// paths.
        /// </summary>
        private async void Close(bool saveChanges)
        {
            if (saveChanges)
            {
                Save();
            }
            else
            {
                await NavigationService.RemovePage(InstanceID);
            }
        }
    }


}
