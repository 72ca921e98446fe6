/*
 * File service contract with synchronous text and byte reads and writes wrapped in FileResponse,
 * and async move, copy and delete calls that return success flags. It also builds file URLs from
 * text or bytes, runs callback-based background uploads and downloads keyed by a remote key, and
 * looks up pending actions by task id.
 */
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IFileService : IBaseService
    {
        string BackgroundUploadSessionId { get; }
        string BackgroundDownloadSessionId { get; }
        FileResponse<string> ReadAllText(string filePath);
        FileResponse<string> WriteAllText(string filePath, string contents);
        FileResponse<byte[]> ReadAllBytes(string filePath);
        /// <summary>
        /// Returns FileResponse&lt;string&gt;, the same wrapper type as WriteAllText, and not a
        /// byte[] one.
        /// </summary>
        FileResponse<string> WriteAllBytes(string filePath, byte[] bytes);
        Task<bool> MoveFile(string sourcePath, string destinationPath);
        Task<bool> CopyFile(string sourcePath, string destinationPath, bool overwrite = false);
        Task<bool> DeleteFile(string filePath);
        Task<string> GenerateFileUrl(string contents, string ext, bool invokePrinting = false);
        Task<string> GenerateFileUrl(byte[] fileBytes, string ext);
        List<string> ToPlatformFileTypes(string extensions);
        /// <summary>
        /// Upload and download return nothing and report only through the callback, so completion
        /// and failure must be handled there.
        /// </summary>
        void UploadFile(IFileModel file, string key, System.Action<FileResponse<IFileModel>> callback);
        void DownloadFile(IFileModel file, string key, System.Action<FileResponse<IFileModel>> callback, string userAgent = null);
        PendingFileAction GetPendingAction(string taskId, PendingFileAction.ActionTypes actionType);
        Task DeleteRemoteFile(string key, string placeholderKey = null);
        Task<bool> RemoteFileExists(string key, bool checkMetaData = false);
    }
}
