/*
 * Static helpers that upload, download and delete objects in one S3 bucket. Every call builds its
 * own AmazonS3Client in US East 2, with credentials read from the framework settings at that
 * moment. Upload and download set AWS configuration for the whole process first. Upload progress
 * is written to the shared UploadPercent. Upload and download log any failure with the local path
 * and return false; they return true only after the transfer completes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Amazon;
using Amazon.Runtime.Internal;
using Amazon.Runtime.Internal.Util;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.S3.Transfer;
using Akavache;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.Tools {
    public class FileUploader {

        private const string S3_Bucket_ARN = "YOUR_S3_BUCKET_NAME";
        // The keys come from the framework settings that the server sends, as FileService's do,
        // and are not built into the app.
        private static string Access_Key_ID => ServiceHelper.AppService.FrameworkSettings.AWS.KeyId;
        private static string Secret_access_Key => ServiceHelper.AppService.FrameworkSettings.AWS.Secret;

        private static object appGlobalData;
        public static object AppGlobalData {
            get {
                return appGlobalData;
            }
            private set {
                appGlobalData = value;
            }
        }
        /// <summary>
        /// Shared by every upload, so two uploads at once overwrite each other's progress. It holds
        /// the last reported percentage from 0 to 100.
        /// </summary>
        public static double UploadPercent { get; set; }

        public static async Task<bool> UploadFile(string Filepath, string AWSKey) {

            bool success = false;
            try {
                // AWSConfigs settings are process-wide and apply to every S3 client. This turns on
                // Signature Version 4 and sends metrics and all responses, as JSON, to
                // System.Diagnostics.
                AWSConfigsS3.UseSignatureVersion4 = true;
                var loggingConfig = AWSConfigs.LoggingConfig;
                loggingConfig.LogMetrics = true;
                loggingConfig.LogResponses = ResponseLoggingOption.Always;
                loggingConfig.LogMetricsFormat = LogMetricsFormatOption.JSON;
                loggingConfig.LogTo = LoggingOptions.SystemDiagnostics;
                var S3Client = new AmazonS3Client(Access_Key_ID, Secret_access_Key, RegionEndpoint.USEast2);

                // Files below 16777216 bytes (16 × 1024 × 1024, 16 MiB) go up in a single request.
                // Larger ones are split into parts, with up to 10 requests at a time.
                var transferConfiguration = new TransferUtilityConfig {
                    ConcurrentServiceRequests = 10,
                    MinSizeBeforePartUpload = 16777216L,
                };

                // upload the file
                var fileTransferUtility = new TransferUtility(S3Client, transferConfiguration);
                var uploadRequest = new TransferUtilityUploadRequest {
                    BucketName = S3_Bucket_ARN,
                    FilePath = Filepath,
                    Key = AWSKey
                };
                // Attached before UploadAsync so progress is reported from the first part.
                uploadRequest.UploadProgressEvent += UploadProgress;
                await fileTransferUtility.UploadAsync(uploadRequest);
                success = true;
            }
            catch (Exception ex) {
                // The local path is added to ExtensionData so the log shows which file failed.
                var exceptionInfo = new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(typeof(FileUploader), "UploadFile"),
                    String.Format(Logging.ExceptionMessages.GenericExceptionFormat, "upload the file"), false)
                {
                    ExtensionData = new Dictionary<string, string> {
                    {"FilePath", Filepath }
                }
                };
                ServiceHelper.LoggingService.LogException(exceptionInfo);
            }

            return success;
        }

        /// <summary>
        /// Writes the object stored under AWSKey to the local Filepath, using TransferUtility's
        /// default settings.
        /// </summary>
        public static async Task<bool> DownloadFile(string Filepath, string AWSKey) {

            bool success = false;
            try {
                AWSConfigsS3.UseSignatureVersion4 = true;
                var loggingConfig = AWSConfigs.LoggingConfig;
                loggingConfig.LogMetrics = true;
                loggingConfig.LogResponses = ResponseLoggingOption.Always;
                loggingConfig.LogMetricsFormat = LogMetricsFormatOption.JSON;
                loggingConfig.LogTo = LoggingOptions.SystemDiagnostics;
                var S3Client = new AmazonS3Client(Access_Key_ID, Secret_access_Key, RegionEndpoint.USEast2);

                var downloadRequest = new TransferUtilityDownloadRequest() {
                    BucketName = S3_Bucket_ARN,
                    Key = AWSKey,
                    FilePath = Filepath
                };

                TransferUtility fileTransferUtility = new TransferUtility(S3Client);
                downloadRequest.WriteObjectProgressEvent += WriteFileProgress;
                await fileTransferUtility.DownloadAsync(downloadRequest);

                success = true;
            }
            catch (Exception ex) {
                var exceptionInfo = new ExceptionLoggingInfo(ex, ServiceHelper.LoggingService.CallerFullName(typeof(FileUploader), "DownloadFile"),
                    String.Format(Logging.ExceptionMessages.GenericExceptionFormat, "download the file"), false)
                {
                    ExtensionData = new Dictionary<string, string> {
                        {"FilePath", Filepath }
                    }
                };
                ServiceHelper.LoggingService.LogException(exceptionInfo);
            }
            return success;
        }

        /// <summary>
        /// Registered for download progress but does nothing, so downloads report no progress.
        /// </summary>
        private static void WriteFileProgress(object sender, WriteObjectProgressArgs args) { }

        public static async Task DeleteFile(string AWSKey) {

            try {
                var deleteObjectRequest = new DeleteObjectRequest {
                    BucketName = S3_Bucket_ARN,
                    Key = AWSKey
                };


                // A separate client is built for this delete with the same credentials and region.
                await new AmazonS3Client(Access_Key_ID, Secret_access_Key,
                     RegionEndpoint.USEast2).DeleteObjectAsync(deleteObjectRequest);

            }
            catch (Exception S3exception) {

            }
        }

        /// <summary>
        /// Stores the integer PercentDone as a double. For example, 50 of 200 bytes sent gives 25.
        /// </summary>
        private static void UploadProgress(object sender, UploadProgressArgs args) {
            UploadPercent = Convert.ToDouble(args.PercentDone);
        }

    }
}
