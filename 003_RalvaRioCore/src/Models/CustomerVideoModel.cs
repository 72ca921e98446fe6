/*
 * Represents a media file, flagged by IsVideo, that exists as a local file and, or, a remote copy,
 * and binds to an edit page. Busy, selected and saved flags drive UI state: busy disables the
 * item, unsaved turns the border red, and selection changes prompt the page model to refresh its
 * commands. Pairs of path properties mirror each other, so either name reads the same value.
 * Remote storage keys are built from UniquePathPart and FileName, and Dispose drops the thumbnail
 * and the in-memory file data.
 */
using System;
using System.IO;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models;
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
    public class CustomerVideoModel : BaseBindableObject, IFileModel, ILogItem
    {
        /// <summary>
        /// This back-reference to the page is kept out of JSON; IsSelected uses it to update
        /// command state.
        /// </summary>
        [JsonIgnore]
        public EditVideoPageModel PageModel;

        private ImageSource thumbnailSource;
        private bool isBusy;
        private string isBusyText;
        private bool _isSelected;
        private bool isSaved = true;

        [JsonIgnore]
        public ImageSource ThumbnailSource
        {
            get => thumbnailSource;
            set
            {
                thumbnailSource = value;
                RaisePropertyChanged("ThumbnailSource");
            }
        }

        public bool IsBusy
        {
            get => isBusy;
            // The setter is private, so callers go through SetBusyStatus; IsEnabled is a plain
            // auto-property, so its change is raised here by hand.
            private set
            {
                isBusy = value;
                IsEnabled = !isBusy;
                if (!isBusy)
                    IsBusyText = null;
                RaisePropertyChanged("IsBusy");
                this.RaisePropertyChanged(() => IsEnabled);
            }
        }

        public string IsBusyText
        {
            get => isBusyText;
            private set
            {
                isBusyText = value;
                RaisePropertyChanged("IsBusyText");
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                _isSelected = value;
                this.RaisePropertyChanged(() => IsSelected);
                PageModel?.RaiseCanExecuteChanged();
            }
        }

        public bool IsSaved
        {
            get => isSaved;
            set
            {
                // IsUnsaved and BorderColor are computed from this flag, so their notifications
                // are raised together with it.
                isSaved = value;
                RaisePropertyChanged("IsSaved");
                this.RaisePropertyChanged(() => IsUnsaved);
                this.RaisePropertyChanged(() => BorderColor);
            }
        }

        public bool IsUnsaved => !IsSaved;

        /// <summary>
        /// Red when unsaved, light grey otherwise.
        /// </summary>
        public Color BorderColor => !IsSaved ? Color.Red : Color.FromHex("#e0e0e0");

        public int id { get; set; }
        public bool IsActive { get; set; }
        public bool IsVideo { get; set; }
        public DateTime Created { get; set; }
        public VisualElement TrimButton { get; set; }
        public string FileName { get; set; }
        public string UniquePathPart { get; set; }

        public string RemoteKey => UniquePathPart + "_" + FileName;

        /// <summary>
        /// Example: UniquePathPart "abc" and FileName "clip.mp4" give RemoteKey "abc_clip.mp4" and
        /// RemoteDeletedKey "abc_clip_del.mp4".
        /// </summary>
        public string RemoteDeletedKey => UniquePathPart + "_" + Path.GetFileNameWithoutExtension(FileName) + "_del" + Path.GetExtension(FileName);

        public Guid Guid { get; set; }
        public int FileSize { get; set; }

        public string LogValue => LocalFile;

        private string remotePath { get; set; }
        /// <summary>
        /// RemotePath and AttachmentURL share one value, since each setter writes both backing
        /// fields; LocalPath and LocalFile below work the same way.
        /// </summary>
        public string RemotePath
        {
            get => remotePath;
            set
            {
                remotePath = value;
                _attachmentURL = value;
            }
        }

        private string _attachmentURL { get; set; }
        public string AttachmentURL
        {
            get => _attachmentURL;
            set
            {
                _attachmentURL = value;
                remotePath = value;
            }
        }

        private string localPath { get; set; }
        public string LocalPath
        {
            get => localPath;
            set
            {
                localPath = value;
                _localFile = value;
            }
        }

        private string _localFile { get; set; }
        public string LocalFile
        {
            get => _localFile;
            set
            {
                _localFile = value;
                localPath = value;
            }
        }

        /// <summary>
        /// The local file is offered to StringUtility before the attachment URL.
        /// </summary>
        public string ThumbnailUrl => StringUtility.IsNullOrEmptyCoalescing(new[] { LocalFile, AttachmentURL });

        public bool IsUploaded { get; set; }
        public bool IsDownloaded { get; set; }
        public string Base64Data { get; set; }
        public byte[] Data { get; set; }
        public bool IsEnabled { get; set; } = true;
        public bool CanAttemptFullConversion { get; set; } = true;

        /// <summary>
        /// Setting ThumbnailSource to null raises its change notification before the data buffers
        /// are released.
        /// </summary>
        public override void Dispose()
        {
            ThumbnailSource = null;
            Data = null;
            Base64Data = null;
            base.Dispose();
        }

        /// <summary>
        /// IsBusy is set first, and its setter clears the text when not busy; the given text is
        /// applied afterwards, so the final text always equals the argument.
        /// </summary>
        public void SetBusyStatus(bool isBusy, string text = null)
        {
            IsBusy = isBusy;
            IsBusyText = text;
        }
    }
}
