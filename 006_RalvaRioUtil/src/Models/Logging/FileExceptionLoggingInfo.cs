/*
 * Exception log entry for a file operation; it adds each supplied path as a property keyed by the
 * path's role.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Util.Models.Logging {
    public class FileExceptionLoggingInfo : ExceptionLoggingInfo {
        /// <summary>
        /// The aliases share values with the first four members, so FilePath and LocalPath are the
        /// same dictionary key, and the logged key name may be either alias.
        /// </summary>
        public enum LoggingPathKeys {
            LocalPath,
            RemotePath,
            SourcePath,
            DestinationPath,
            LocalFilePath = LocalPath,
            FilePath = LocalPath,
            RemoteFilePath = RemotePath,
            OriginalLocalFilePath = SourcePath,
            NewLocalFilePath = DestinationPath
        }

        public Dictionary<LoggingPathKeys, string> FilePaths { get; set; }

        public FileExceptionLoggingInfo(
            System.Exception ex,
            string method,
            Dictionary<LoggingPathKeys, string> filePaths,
            string alertMessage = null,
            bool showAlert = true,
            string stackTrace = null)
            : base(ex, method, alertMessage, showAlert, 0, stackTrace) {
            this.FilePaths = filePaths;
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
            var props = base.GetEventProps(platform, detailed);

            // FilePaths must be non-null here; each entry becomes one property named after its
            // key.
            foreach (var key in this.FilePaths.Keys) {
                props.AddProp($"{key}", this.FilePaths[key]);
            }

            return props;
        }
    }
}
