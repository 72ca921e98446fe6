/*
 * Error-level, AppCenter-only event for a handled exception, carrying an alert built either from
 * the exception or from a supplied AlertMessage. The stack trace is the stored string when one was
 * given; otherwise it is worked out from the exception on each read. GetEventProps writes the
 * message and the stack trace only for detailed output.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models.Logging {
    public class ExceptionLoggingInfo : CustomEventLoggingInfo {
		private string stackTrace;
        public Exception Exception { get; set; }

        public string Method { get; set; }
        public string VitalInfo { get; set; }

		/// <summary>
		/// An empty stored value counts as missing, so passing stackTrace "" still falls back to
		/// LoggingHelper, and the computed trace is not stored back.
		/// </summary>
		public string StackTrace {
			get {
				if (!string.IsNullOrEmpty(this.stackTrace)) {
					return this.stackTrace;
				}
				var emptyStack = string.Empty;
				emptyStack = LoggingHelper.GetStackTrace(this.Exception, ref emptyStack);
				return emptyStack;
			}
			set { this.stackTrace = value; }
		}

        public bool IsObjectDisposed { get; set; }

        /// <summary>
        /// Makes the base add ShowAlert to the AppCenter properties.
        /// </summary>
        protected override bool LogShowAlert { get {return true; } }

        public override EventLevel LogLevel {
            get; set;
        } = EventLevel.Error;

        /// <summary>
        /// Alert text falls back to ex.Message, so ex must not be null when appMessage is null.
        /// </summary>
        public ExceptionLoggingInfo(Exception ex, string caller, string appMessage = null, bool showAlert = true, int sendAlertDelay = 0, string stackTrace = null)
    		: base(Util.Helpers.Constants.Logging.Events.HandledException + "." + caller, Util.Helpers.Constants.Logging.Events.HandledException, new AlertMessage("Application Exception", appMessage ?? ex.Message, 0), showAlert, sendAlertDelay) {
            this.Exception = ex;
            this.Method = caller;
            this.StackTrace = stackTrace;
        }

		/// <summary>
		/// Overload for a caller-built alert: ShowAlert is always true, and the event name uses
		/// method in place of caller.
		/// </summary>
		public ExceptionLoggingInfo(Exception ex, string method, AlertMessage alertMessage, int sendAlertDelay = 0, string stackTrace = null) 
			: base(Util.Helpers.Constants.Logging.Events.HandledException + "." + method, Util.Helpers.Constants.Logging.Events.HandledException, alertMessage, true, sendAlertDelay) {
			this.Exception = ex;
			this.Method = method;
			this.StackTrace = stackTrace;
		}

        public override Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true) {
            var props = base.GetEventProps(platform, detailed);
            props.AddProp("VitalInfo", this.VitalInfo);
            props.AddProp("Method", this.Method);
            props.AddProp("IsObjectDisposed", this.IsObjectDisposed.ToString());
            // Exception.Message is read here, so Exception must be set whenever detailed output is
            // asked for.
            if (detailed) {
                props.AddProp("Message", this.Exception.Message);
                props.AddProp("StackTrace", this.StackTrace);
            }

            return props;
        }
    }
}
