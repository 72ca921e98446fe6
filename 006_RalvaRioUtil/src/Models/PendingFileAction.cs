using System;
using RalvaRio.Util.ClassInterfaces;

namespace RalvaRio.Util.Models
{
    /// <summary>
    /// A file upload or download under way, answered through its callback when it completes.
    /// </summary>
    public class PendingFileAction
    {
        public enum ActionTypes
        {
            Upload,
            Download
        }

        public ActionTypes ActionType { get; }
        public IFileModel FileModel { get; }
        public FileResponse<IFileModel> Result { get; }
        public Action<FileResponse<IFileModel>> Callback { get; }

        /// <summary>The id the platform's transfer gives this action.</summary>
        public string TaskId { get; set; }

        public PendingFileAction(ActionTypes actionType, IFileModel fileModel, FileResponse<IFileModel> result, Action<FileResponse<IFileModel>> callback)
        {
            ActionType = actionType;
            FileModel = fileModel;
            Result = result;
            Callback = callback;
        }

        /// <summary>
        /// Two actions are duplicates when they move the same remote file the same way (an action
        /// is a duplicate of itself).
        /// </summary>
        public bool IsDuplicate(PendingFileAction other)
            => other != null && other.ActionType == ActionType
               && string.Equals(other.FileModel?.RemotePath, FileModel?.RemotePath, StringComparison.OrdinalIgnoreCase);
    }
}
