// Stand-in for Microsoft.AppCenter (AppCenter, Analytics, Crashes): a plain analytics sink. Events
// and errors are written to the trace; no crash of a previous session is ever recorded here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services) { }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
            => Trace.WriteLine($"Analytics {name} {string.Join(", ", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))}");
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public class AndroidErrorDetails
    {
        public string ThreadName { get; set; }
    }

    public class iOSErrorDetails
    {
        public string ExceptionName { get; set; }
        public string ExceptionReason { get; set; }
    }

    public class ErrorReport
    {
        public string Id { get; set; }
        public DateTimeOffset AppErrorTime { get; set; }
        public string StackTrace { get; set; }
        public AndroidErrorDetails AndroidDetails { get; set; }
        public iOSErrorDetails iOSDetails { get; set; }
    }

    public class FailedToSendErrorReportEventArgs : EventArgs
    {
        public ErrorReport Report { get; set; }
        public Exception Exception { get; set; }
    }

    public class Crashes
    {
        public static event EventHandler<FailedToSendErrorReportEventArgs> FailedToSendErrorReport;

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
            => Trace.WriteLine($"Crashes {exception} {string.Join(", ", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))}");

        public static Task<bool> HasCrashedInLastSessionAsync() => Task.FromResult(false);

        public static Task<ErrorReport> GetLastSessionCrashReportAsync() => Task.FromResult<ErrorReport>(null);
    }
}
