/*
 * Exception log entry for a media operation; it logs the main file path and any stitch paths as
 * numbered properties.
 */
using System.Collections.Generic;
using RalvaRio.Util.Helpers;

namespace RalvaRio.Util.Models.Logging {
    public class MediaExceptionLoggingInfo : ExceptionLoggingInfo {
        public string Path { get; set; }

        /// <summary>
        /// Starts empty and is filled by the caller after construction.
        /// </summary>
        public List<string> StitchPaths { get; set; } = new List<string>();

        public MediaExceptionLoggingInfo(
            System.Exception ex,
            string method,
            string path,
            string alertMessage = null,
            bool showAlert = true,
            string stackTrace = null)
            : base(ex, method, alertMessage, showAlert, 0, stackTrace) {
            this.Path = path;
        }

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
            var props = base.GetEventProps(platform, detailed);
            props.AddProp("FilePath", this.Path);
            // Each stitch path gets its index in the key: two entries log as StitchPath0 and
            // StitchPath1, and an empty list adds none.
            for (var i = 0; i < this.StitchPaths.Count; i++) {
                props.AddProp(string.Format("StitchPath{0}", i), this.StitchPaths[i]);
            }

            return props;
        }
    }
}
