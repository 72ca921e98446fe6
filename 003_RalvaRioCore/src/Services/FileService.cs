using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Amazon.Util;
using RalvaRio.Core.Models;
using RalvaRio.Core.Queries;
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace RalvaRio.Core.Services
{
    public abstract class FileService : BaseService, IFileService
    {
        protected readonly IAppService AppService;
        protected readonly IClientService ClientService;

        /// <summary>
        /// The session id is scoped by the app package id, so each installed app gets its own
        /// background session name.
        /// </summary>
        public string BackgroundUploadSessionId { get { return $"{AppService.AppPackageId}.backgroundupload"; } }
        public string BackgroundDownloadSessionId { get { return $"{AppService.AppPackageId}.backgrounddownload"; } }
        /// <summary>
        /// This list holds every transfer still in progress, duplicates included. CompleteAction
        /// removes each entry once its callback has run.
        /// </summary>
        protected List<PendingFileAction> pendingActions = new List<PendingFileAction>();
        private readonly object pendingActionsLock = new object();

        /// <summary>
        /// This suffix marks the copy kept when a remote file is deleted.
        /// </summary>
        public const string AWS_REMOTE_FILE_DELETE_SUFFIX = "_del";
        public const string AWS_DELETED_VIDEO_PLACEHOLDER_KEY = "1/ALNOVIA_Deleted_PlaceHolder.mp4";
        public const string AWS_DELETED_METADATA_KEY = "isdeleted";
        public const string AWS_METADATA_KEY_PREFIX = "x-amz-meta-";

        // RALVARIO_API_URL points the S3 calls at its server too (/s3), through the SDK's own endpoint setting.
        static FileService()
        {
            if (Environment.GetEnvironmentVariable("RALVARIO_API_URL") is string api && Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_S3") == null)
                Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_S3", new Uri(new Uri(api), "/s3").ToString());
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="appService"></param>
        /// <param name="clientService"></param>
        /// <param name="logger"></param>
        public FileService(IAppService appService, IClientService clientService, ILoggingService logger) : base(logger)
        {
            this.AppService = appService;
            this.ClientService = clientService;
        }

        #region Native Implementations

        /// <summary>
        /// Read all text from the given file.
        /// </summary>
        /// <param name="filePath">The file path identifier.</param>
        public virtual FileResponse<string> ReadAllText(string filePath)
        {
            // Success stays false and Result stays null unless the read completes. Exceptions are
            // logged and never rethrown.
            FileResponse<string> response = new FileResponse<string>();

            try
            {
                response.Result = File.ReadAllText(filePath);
                response.Success = true;
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(ReadAllText)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                    {
                        { FileExceptionLoggingInfo.LoggingPathKeys.LocalFilePath, filePath }
                    });

                LogException(loggingInfo);
            }

            return response;
        }

        /// <summary>
        /// Write text to the given file.
        /// </summary>
        /// <param name="filePath">The file path identifier.</param>
        /// <param name="contents">The contents</param>
        public virtual FileResponse<string> WriteAllText(string filePath, string contents)
        {
            FileResponse<string> response = new FileResponse<string>();

            try
            {
                FileInfo fInfo = new FileInfo(filePath);

                // A missing parent folder is created first, because File.WriteAllText throws when
                // the directory does not exist. An existing file is overwritten.
                if(!fInfo.Directory.Exists)
                {
                    Directory.CreateDirectory(fInfo.Directory.FullName);
                }
                File.WriteAllText(filePath, contents);
                response.Success = true;
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(WriteAllText)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.LocalFilePath, filePath }
                });

                LogException(loggingInfo);
            }

            return response;
        }

        /// <summary>
        /// Read all bytes to the given file.
        /// </summary>
        /// <param name="filePath">The file path identifier.</param>
        public virtual FileResponse<byte[]> ReadAllBytes(string filePath)
        {
            FileResponse<byte[]> response = new FileResponse<byte[]>();

            try
            {
                response.Result = File.ReadAllBytes(filePath);
                response.Success = true;
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(ReadAllBytes)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.LocalFilePath, filePath }
                });

                LogException(loggingInfo);
            }

            return response;
        }

        /// <summary>
        /// Write bytes to the given file.
        /// </summary>
        /// <param name="filePath">The file path identifier.</param>
        /// <param name="bytes">The bytes.</param>
        public virtual FileResponse<string> WriteAllBytes(string filePath, byte[] bytes)
        {
            FileResponse<string> response = new FileResponse<string>();

            try
            {
                FileInfo fInfo = new FileInfo(filePath);

                // A missing parent folder is created first, because File.WriteAllBytes throws when
                // the directory does not exist. An existing file is overwritten.
                if(!fInfo.Directory.Exists)
                {
                    Directory.CreateDirectory(fInfo.Directory.FullName);
                }
                File.WriteAllBytes(filePath, bytes);
                response.Success = true;
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(WriteAllBytes)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.LocalFilePath, filePath }
                });

                LogException(loggingInfo);
            }

            return response;
        }

        /// <summary>
        /// Move the file from the given source path to the given destination path.
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="destinationPath">The destination path</param>
        public virtual Task<bool> MoveFile(string sourcePath, string destinationPath)
        {
            var success = false;

            try
            {
                // File.Move throws if the destination already exists. That failure is logged and
                // reported as false.
                System.IO.File.Move(sourcePath, destinationPath);
                success = true;
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(MoveFile)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.OriginalLocalFilePath, sourcePath },
                    { FileExceptionLoggingInfo.LoggingPathKeys.NewLocalFilePath, destinationPath }
                });

                LogException(loggingInfo);
            }

            // The work is synchronous. The Task wrapper exists only to fit the interface and is
            // already complete on return.
            return Task.FromResult(success);
        }

        /// <summary>
        /// Copy the file from the given source path to the given destination path.
        /// </summary>
        /// <param name="sourcePath">The source path.</param>
        /// <param name="destinationPath">The destination path</param>
        /// <param name="overwrite">Overwrite the destination if it exists.</param>
        public virtual Task<bool> CopyFile(string sourcePath, string destinationPath, bool overwrite = false)
        {
            var success = false;

            try
            {
                System.IO.File.Copy(sourcePath, destinationPath, overwrite);
                success = true;
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(CopyFile)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.OriginalLocalFilePath, sourcePath },
                    { FileExceptionLoggingInfo.LoggingPathKeys.NewLocalFilePath, destinationPath }
                });

                LogException(loggingInfo);
            }

            return Task.FromResult(success);
        }

        /// <summary>
        /// Delete the given file path.
        /// </summary>
        public virtual Task<bool> DeleteFile(string filePath)
        {
            var success = false;

            try
            {
                // File.Delete does not throw when the file is absent, so a missing file still
                // reports true.
                System.IO.File.Delete(filePath);

                success = true;
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(DeleteFile)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.LocalFilePath, filePath }
                });

                LogException(loggingInfo);
            }

            return Task.FromResult(success);
        }

        /// <summary>
        /// Generate a file url exposed with the given extension. The file will be hosted on a remote server
        /// and checked for a valid authentication token + signature.
        /// </summary>
        /// <param name="fileContents">The contents of the file.</param>
        /// <param name="ext">The file extension. Allows the file to be tracked and handled by a browser if needed based on extension.</param>
        /// <param name="invokePrinting">If the file url should auto-invoke the printing process. If this is true, the resulting extension must be an '.html' file. Ignored if ext parameter is not valid.</param>
        public async Task<string> GenerateFileUrl(string fileContents, string ext, bool invokePrinting = false)
        {
            string url = null;
            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "generate the file url");

            try
            {
                if (string.IsNullOrEmpty(fileContents))
                {
                    // Empty contents throw and are logged, so the caller gets a null URL and never
                    // an exception.
                    throw new Exception("The file has no contents.");
                }

                if (string.IsNullOrEmpty(ext))
                {
                    throw new Exception("The file extension must be passed.");
                }

                if(invokePrinting)
                {
                    //Note: Don't want any mess with local/remote parameters or appended text.
                    if (!ext.Equals(".html", StringComparison.OrdinalIgnoreCase) && !ext.Equals(".htm", StringComparison.OrdinalIgnoreCase))
                    {
                        throw new Exception("Printing can only be invoked on html files.");
                    }

                    //Note: Should wait for page to load before attempted the auto-print.
                    var printScriptToInject = "<script>window.setTimeout(function () { window.print(); }, 1000);</script>";
                    fileContents += printScriptToInject;
                }

                var bytesConversionResult = UtilsHelper.StringUtility.ToBase64(fileContents);

                if (!bytesConversionResult.Success)
                {
                    throw new Exception("There was an unknown exception while trying to convert the file contents to base64.");
                }

                var fileAttachment = new Attachment
                {
                    FileName = $"File{ext}",
                    Type = AttachmentType.TransferData,
                    Data = bytesConversionResult.Data
                };

                url = await GenerateUrl(fileAttachment);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GenerateFileUrl)), errMessage));
            }

            return url;
        }

        /// <summary>
        /// Generate a file url exposed with the given extension. The file will be hosted on a remote server
        /// and checked for a valid authentication token + signature.
        /// </summary>
        /// <param name="fileBytes">The bytes from the local file retrieved from the file system.</param>
        /// <param name="ext">The file extension. Allows the file to be tracked and handled by a browser if needed based on extension.</param>
        public async Task<string> GenerateFileUrl(byte[] fileBytes, string ext)
        {
            string url = null;
            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "generate the file url");

            try
            {
                if (fileBytes == null || fileBytes.Length == 0)
                {
                    throw new Exception("The file has no contents.");
                }

                if (string.IsNullOrEmpty(ext))
                {
                    throw new Exception("The file extension must be passed.");
                }

                var base64 = Convert.ToBase64String(fileBytes);

                var fileAttachment = new Attachment
                {
                    FileName = $"File{ext}",
                    Type = AttachmentType.TransferData,
                    Data = base64
                };

                url = await GenerateUrl(fileAttachment);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GenerateFileUrl)), errMessage));
            }

            return url;
        }

        /// <summary>
        /// Generate the file url.
        /// </summary>
        private async Task<string> GenerateUrl(Attachment attachment)
        {
            string url = null;
            string errMessage = string.Format(Constants.Logging.ExceptionMessages.GenericExceptionFormat, "generate the file url");

            try
            {
                var fileQuery = new FileQuery
                {
                    Method = FileQuery.Methods.GetFileToken
                };

                var generateUrlResponse = await ClientService.AppEndpoint<FileUrl>("Files")
                    .PostAsync<FileUrl, Attachment>(attachment, query:fileQuery);

                if (generateUrlResponse?.Success != true || generateUrlResponse.Result == null)
                {
                    throw new Exception("There was an unknown exception while trying to generate the file url.");
                }

                // A successful response can still carry a server error message. This message is
                // added to the logged text and no URL is returned.
                if(!string.IsNullOrEmpty(generateUrlResponse.Result.FriendlyExceptionMessage))
                {
                    errMessage += $" {generateUrlResponse.Result.FriendlyExceptionMessage}";
                    throw new Exception(generateUrlResponse.Result.FriendlyExceptionMessage);
                }

                FileUrl fileUrlInfo = generateUrlResponse.Result;

                if (string.IsNullOrEmpty(fileUrlInfo.Token))
                {
                    throw new Exception("File url auth token is invalid.");
                }

                // The server's result does not carry the file name, so the generated "File" plus
                // extension name is set before the URL is built.
                fileUrlInfo.FileName = attachment.FileName;

                // The URL is built against the client's default base URL, not one returned by the
                // server.
                url = fileUrlInfo.BuildUrl(ClientService.DefaultBaseUrl);
            }
            catch (Exception ex)
            {
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(GenerateUrl)), errMessage));
            }

            return url;
        }

        /// <summary>
        /// Upload the given file to aws
        /// </summary>
        /// <param name="file">The file to upload</param>
        /// <param name="key">The aws's key path of the file</param>
        /// <param name="callback">The callback to invoke once done.</param>
        public virtual void UploadFile(IFileModel file, string key, Action<FileResponse<IFileModel>> callback)
        {
            // The work runs on a thread-pool task and the method returns at once. Callers learn
            // the outcome only through the callback, which also runs on that background thread.
            Task.Run(async () =>
            {
                FileResponse<IFileModel> result = new FileResponse<IFileModel>
                {
                    Result = file
                };

                var pendingAction = new PendingFileAction(PendingFileAction.ActionTypes.Upload, file, result, callback);

                try
                {
                    // A request is a duplicate when any action already in the list matches it
                    // under PendingFileAction.IsDuplicate. This check must come before the Add, or
                    // the new action would match itself.
                    lock (pendingActionsLock)
                    {
                        pendingAction.Result.IsDuplicateAction = pendingActions.Any(u => u.IsDuplicate(pendingAction));
                        // Every request is recorded, duplicates included, so that CompleteAction on
                        // the first request can find the later matching ones and answer their
                        // callbacks.
                        pendingActions.Add(pendingAction);
                    }

                    // A duplicate does no transfer of its own. Its callback waits until the
                    // matching first request completes and passes on its success value.
                    if (pendingAction.Result.IsDuplicateAction)
                    {
                        return;
                    }

                    //Enable s3 signing version to self log metrics
                    AWSConfigsS3.UseSignatureVersion4 = true;

                    //Configure logging appenders
                    AWSConfigs.LoggingConfig.LogMetrics = true;
                    AWSConfigs.LoggingConfig.LogResponses = ResponseLoggingOption.Always;
                    AWSConfigs.LoggingConfig.LogMetricsFormat = LogMetricsFormatOption.JSON;
                    AWSConfigs.LoggingConfig.LogTo = LoggingOptions.SystemDiagnostics;

                    AmazonS3Client amazonS3Client = new AmazonS3Client(AppService.FrameworkSettings.AWS.KeyId, AppService.FrameworkSettings.AWS.Secret, Amazon.RegionEndpoint.USEast2);
                    var config = new TransferUtilityConfig
                    {
                        ConcurrentServiceRequests = 10,
                        MinSizeBeforePartUpload = 16777216 //Default is 16MB
                    };

                    var utility = new TransferUtility(amazonS3Client, config);
                    var request = new TransferUtilityUploadRequest()
                    {
                        BucketName = AppService.FrameworkSettings.AWS.S3Bucket,
                        FilePath = file.LocalPath,
                        Key = key
                    };

                    // The callback runs only after the whole transfer finishes. Before that, the
                    // action stays in the list so later matching requests can merge with it.
                    await utility.UploadAsync(request);

                    CompleteAction(pendingAction, true);
                }
                catch (Exception ex)
                {
                    var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(UploadFile)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                    {
                        { FileExceptionLoggingInfo.LoggingPathKeys.LocalFilePath, file?.LocalPath }
                    });

                    LogException(loggingInfo);
                    CompleteAction(pendingAction, false);
                }
            });
        }

        /// <summary>
        /// Download the given file from aws
        /// </summary>
        /// <param name="file">The file to download</param>
        /// <param name="key">The aws's key path of the file to download</param>
        /// <param name="callback">The callback to invoke once done.</param>
        /// <param name="userAgent">The user agent for the request.</param>
        public virtual void DownloadFile(IFileModel file, string key, Action<FileResponse<IFileModel>> callback, string userAgent = null)
        {
            // The work runs on a thread-pool task and the method returns at once. Callers learn
            // the outcome only through the callback, which also runs on that background thread.
            Task.Run(async () =>
            {
                FileResponse<IFileModel> result = new FileResponse<IFileModel>
                {
                    Result = file
                };

                var pendingAction = new PendingFileAction(PendingFileAction.ActionTypes.Download, file, result, callback);

                try
                {
                    lock (pendingActionsLock)
                    {
                        pendingAction.Result.IsDuplicateAction = pendingActions.Any(u => u.IsDuplicate(pendingAction));
                        pendingActions.Add(pendingAction);
                    }

                    if (pendingAction.Result.IsDuplicateAction)
                    {
                        return;
                    }

                    using (HttpClient client = new HttpClient())
                    {
                        if(!string.IsNullOrEmpty(userAgent))
                        {
                            client.DefaultRequestHeaders.Add("User-Agent", userAgent);
                        }

                        // The remote path is fetched as a plain HTTP URL, not through S3
                        // credentials, so it must already be readable or signed. The whole body is
                        // held in memory before it is written.
                        var fileContents = await client.GetByteArrayAsync(file.RemotePath);
                        // A failed local write is logged by WriteAllBytes, and the download is
                        // then reported as failed.
                        result.Success = WriteAllBytes(file.LocalPath, fileContents).Success;
                    }

                    CompleteAction(pendingAction, result.Success);
                }
                catch (Exception ex)
                {
                    var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(DownloadFile)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                    {
                        { FileExceptionLoggingInfo.LoggingPathKeys.RemoteFilePath, file?.RemotePath }
                    });

                    LogException(loggingInfo);
                    CompleteAction(pendingAction, false);
                }
            });
        }

        /// <summary>
        /// Get a pending file action that matches the given task id. If none found, null is returned.
        /// </summary>
        /// <param name="taskId">The task id.</param>
        public PendingFileAction GetPendingAction(string taskId, PendingFileAction.ActionTypes actionType)
        {
            if(string.IsNullOrEmpty(taskId))
            {
                return null;
            }

            // The task id match ignores case. When several actions share a task id and type, the
            // earliest one added is returned.
            lock (pendingActionsLock)
            {
                return pendingActions.FirstOrDefault(pa => taskId.Equals(pa.TaskId, StringComparison.OrdinalIgnoreCase) && pa.ActionType == actionType);
            }
        }

        /// <summary>
        /// Complete the given file action.
        /// </summary>
        /// <param name="pendingAction">The action to perform.</param>
        /// <param name="success">Mark it as successful or failed.</param>
        protected void CompleteAction(PendingFileAction pendingAction, bool success)
        {
            // A callback that throws stops the loop, so any remaining duplicates stay in the list
            // with their callbacks never called. The exception is logged and does not reach the
            // caller.
            try //Note: Required 'try' since this can be called from an async task that is not knowngingly wrapped with try/catch already
            {
                //Remove the action from the queue since its completed
                lock (pendingActionsLock)
                {
                    pendingActions.Remove(pendingAction);
                }

                //Update the task status as completed
                pendingAction.Result.Success = success;

                //Invoke the callback with the result
                pendingAction.Callback?.Invoke(pendingAction.Result);

                // Only a non-duplicate action answers the others. A duplicate reaching this point,
                // for example when a caller completes one directly, answers only its own callback.
                if (!pendingAction.Result.IsDuplicateAction)
                {
                    /*
                     * For "normal" operations, we need to iterate through the rest of the pending actions to see if any matching
                     * file url + action exists. If so, we need to invoke the callbacks of the duplicated actions and remove them
                     * from the queue.
                     */

                    List<PendingFileAction> duplicateActions = new List<PendingFileAction>();
                    lock (pendingActionsLock)
                    {
                        for (int i = pendingActions.Count - 1; i >= 0; i--)
                        {
                            PendingFileAction cPendingAction = pendingActions[i];

                            //Check matching actions
                            if (cPendingAction.IsDuplicate(pendingAction))
                            {
                                pendingActions.Remove(cPendingAction);
                                duplicateActions.Add(cPendingAction);
                            }
                        }
                    }

                    foreach (PendingFileAction cPendingAction in duplicateActions)
                    {
                        // Each duplicate gets the same success value as the action that did
                        // the work. Each keeps its own Result object and callback.
                        cPendingAction.Result.Success = success;

                        //Invoke the callback with the result
                        cPendingAction.Callback?.Invoke(cPendingAction.Result);
                    }
                }
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(CompleteAction)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.LocalFilePath, pendingAction?.FileModel?.LocalPath },
                    { FileExceptionLoggingInfo.LoggingPathKeys.RemoteFilePath, pendingAction?.FileModel?.RemotePath }
                });

                LogException(loggingInfo);
            }
        }

        /// <summary>
        /// Delete the file that is the given key. Since we can't actually delete files, we will have to
        /// rename the file with a suffix value and save it, then rename with the original key. Versioning will be applied
        /// to the file so we can prove that it was deleted.
        /// </summary>
        /// <param name="key">The key to the file in aws s3 bucket.</param>
        /// <param name="placeholderKey">If the file being deleted is a video file, trying to render it afterwards will cause immediate crash. If this parameter is populated,
        /// the file will be copied to it instead of deleted. The reason is due to versioning being used for all files.</param>
        public virtual async Task DeleteRemoteFile(string key, string placeholderKey = null)
        {
            try
            {
                var dirPath = Path.GetDirectoryName(key);
                var filenameNoExt = Path.GetFileNameWithoutExtension(key);
                var ext = Path.GetExtension(key);
                // The copy keeps the original directory and extension and puts the suffix before
                // the extension. For example, "media/clip.mp4" becomes "media/clip_del.mp4".
                var newFilename = $"{dirPath}/{filenameNoExt}{AWS_REMOTE_FILE_DELETE_SUFFIX}{ext}";
                var s3Client = new AmazonS3Client(AppService.FrameworkSettings.AWS.KeyId, AppService.FrameworkSettings.AWS.Secret, Amazon.RegionEndpoint.USEast2);

                var copyRequest = new CopyObjectRequest
                {
                    SourceBucket = AppService.FrameworkSettings.AWS.S3Bucket,
                    SourceKey = key,
                    DestinationBucket = AppService.FrameworkSettings.AWS.S3Bucket,
                    DestinationKey = newFilename,
                };

                // The copy under the suffixed key is made first, so the content is kept before the
                // original key is overwritten or deleted. If this copy fails, the original key is
                // left untouched.
                await s3Client.CopyObjectAsync(copyRequest);

                // With a placeholder key, the original key is overwritten by a copy of the
                // placeholder rather than removed. Readers of that key still get playable content.
                if(!string.IsNullOrEmpty(placeholderKey))
                {
                    copyRequest = new CopyObjectRequest
                    {
                        SourceBucket = AppService.FrameworkSettings.AWS.S3Bucket,
                        SourceKey = placeholderKey,
                        DestinationBucket = AppService.FrameworkSettings.AWS.S3Bucket,
                        DestinationKey = key,
                        MetadataDirective = S3MetadataDirective.REPLACE,
                    };

                    // This flag is what RemoteFileExists reads, with checkMetaData set, to report
                    // the key as gone.
                    copyRequest.Metadata.Add(AWS_DELETED_METADATA_KEY, "True");

                    await s3Client.CopyObjectAsync(copyRequest);
                }
                else
                {
                    var deleteRequest = new DeleteObjectRequest
                    {
                        BucketName = AppService.FrameworkSettings.AWS.S3Bucket,
                        Key = key
                    };

                    await s3Client.DeleteObjectAsync(deleteRequest);
                }
            }
            catch (Exception ex)
            {
                var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(DeleteRemoteFile)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                {
                    { FileExceptionLoggingInfo.LoggingPathKeys.RemoteFilePath, key }
                });

                LogException(loggingInfo);
            }
        }

        /// <summary>
        /// Validate that a remote file exists.
        /// </summary>
        /// <param name="key">The key path.</param>
        /// <param name="checkMetaData">If true, the file with the given key will be checked against saved metadata. A 'deleted' flag will indicate that the file is to be considered non-existent.</param>
        public virtual async Task<bool> RemoteFileExists(string key, bool checkMetaData = false)
        {
            bool exists = false;

            try
            {
                var s3Client = new AmazonS3Client(AppService.FrameworkSettings.AWS.KeyId, AppService.FrameworkSettings.AWS.Secret, Amazon.RegionEndpoint.USEast2);
                GetObjectRequest request = new GetObjectRequest()
                {
                    BucketName = AppService.FrameworkSettings.AWS.S3Bucket,
                    Key = key
                };

                // Any failure, including a missing key, leaves the result false. A missing key is
                // detected only by the exception below.
                using (var response = await s3Client.GetObjectAsync(request))
                {
                    if(checkMetaData)
                    {
                        // S3 returns user metadata with the "x-amz-meta-" prefix, so the stored key
                        // "isdeleted" is looked up as "x-amz-meta-isdeleted". Only the presence of the
                        // key counts, not its value.
                        var isDeletedKey = $"{AWS_METADATA_KEY_PREFIX}{AWS_DELETED_METADATA_KEY}";
                        var metaDataContainsDeletedKey = response.Metadata.Keys.Contains(isDeletedKey);

                        // The default is false, so an object without the flag counts as existing only
                        // when metadata checking is requested. Without the check, any object found
                        // counts.
                        exists = !metaDataContainsDeletedKey;
                    }
                    else
                    {
                        exists = true;
                    }
                }
            }
            catch (Exception ex)
            {
                //Note: Can't find official documentation of string, but this is the only way to detect
                //envent where file does not exist. We also don't want to log this event since it'll thow a lot of false exceptions in app center.
                if (!(ex is AmazonS3Exception && ex.Message?.Equals("The specified key does not exist.", StringComparison.OrdinalIgnoreCase) == true))
                {
                    var loggingInfo = new FileExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), nameof(RemoteFileExists)), new Dictionary<FileExceptionLoggingInfo.LoggingPathKeys, string>
                    {
                        { FileExceptionLoggingInfo.LoggingPathKeys.RemoteFilePath, key }
                    });

                    LogException(loggingInfo);
                }
            }

            return exists;
        }
        #endregion

        #region Functions that need Platform-specific Implementation
        /// <summary>
        /// Convert the ALNOVIA idiomatic file extension to the platform specific type.
        /// </summary>
        /// <param name="extensions">The full extension including period. Separate file exentions with '/'.</param>
        public abstract List<string> ToPlatformFileTypes(string extensions);
        #endregion
    }
}
