/*
 * Shows a popup list of attachments for a source context, lets the user remove entries, and
 * reports the remaining list when the popup closes. Init copies the caller's InitArgs list into
 * the bound collection, sorted with valid attachments first and then by creation time. Remove only
 * edits that collection and sets hasChanges. Nothing is reported until Close, which publishes an
 * AttachmentsMessage on the "AttachmentsMessage" topic and then pops the popup. Listeners
 * therefore receive the remaining attachments, the source context id and the change flag together,
 * once, at close.
 */
using Akavache;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class AttachmentsPopupPageModel : BasePageModel
    {
        #region Private Properties
        SmartCollection<Attachment> attachments = new SmartCollection<Attachment>();
        private InitArgs initArgs;
        /// <summary>
        /// Set by Remove and never cleared, so one removal makes the closing message report
        /// HasChanges as true.
        /// </summary>
        private bool hasChanges;
        #endregion


        #region Bound Properties
        public SmartCollection<Attachment> Attachments
        {
            get { return attachments; }
            set
            {
                attachments = value;
                RaisePropertyChanged(() => Attachments);
            }
        }
        ExtendedCommand<Attachment> removeCommand;
        public ExtendedCommand<Attachment> RemoveCommand
        {
            get { return removeCommand; }
            set
            {
                removeCommand = value;
                RaisePropertyChanged(() => RemoveCommand);
            }
        }

        ICommand closeCommand;
        public ICommand CloseCommand
        {
            get { return closeCommand; }
            set
            {
                closeCommand = value;
                RaisePropertyChanged(() => CloseCommand);
            }
        }
        #endregion

        #region Constructors
        public AttachmentsPopupPageModel() : base("Unknown Page")
        {
            RemoveCommand = new ExtendedCommand<Attachment>(Remove);
            CloseCommand = new ExtendedCommand(Close);
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Dropping the collection and commands only on the first explicit dispose lets repeated
        /// Dispose calls reach the base class without touching already-cleared members.
        /// </summary>
        public override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                if (disposing)
                {
                    Attachments = null;
                    RemoveCommand = null;
                    CloseCommand = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Overrides
        public override void Init(object initData)
        {
            initArgs = initData as InitArgs;
            if (initArgs != null)
            {
                // Replaces a null list with an empty one on the caller's own InitArgs object, so
                // the sort below always has a source.
                initArgs.Attachments = initArgs.Attachments == null ? new List<Attachment>() : initArgs.Attachments;
                // Descending on a bool puts true before false. For example, valid at 3pm, invalid
                // at 1pm and valid at 2pm come out as valid 2pm, valid 3pm, invalid 1pm.
                Attachments = new SmartCollection<Attachment>(initArgs.Attachments.OrderByDescending(a => a.IsValid).ThenBy(a => a.Created));
            }

            base.Init(initData);
        }
        #endregion

        #region Private Methods
        private void Remove(Attachment attachment)
        {
            Attachments.Remove(attachment);
            hasChanges = true;
        }
        private async void Close()
        {
            // Only reports back when Init received InitArgs, because the message needs its
            // SourceContextId. ToList sends a separate list rather than the bound collection.
            if (initArgs != null)
                MessagingCenter.Send(new AttachmentsMessage(initArgs.SourceContextId, AttachmentsMessage.CommandTypes.Update, Attachments.ToList()) { HasChanges = hasChanges }, "AttachmentsMessage");
            await NavigationService.PopPopupPage();
        }
        #endregion


        #region Inner Classes
        public class InitArgs
        {
            public Guid SourceContextId { get; set; }
            public List<Attachment> Attachments { get; set; }
        }
      
        #endregion

    }
}
