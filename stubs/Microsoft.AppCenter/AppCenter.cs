// Stand-in for Microsoft.AppCenter (AppCenter, Analytics, Crashes): a plain analytics sink. As the
// SDK, it takes events and errors only once AppCenter.Start has run (before, they are dropped); it
// writes them to the trace and keeps them, as the SDK's local store does before sending, in the
// device's storage (android-device/appcenter-logs, one line each). No crash of a previous session
// is ever recorded here.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        static readonly string logFile = Path.Combine(Path.GetTempPath(), "android-device", "appcenter-logs");

        public static bool Started { get; private set; }

        public static void Start(string appSecret, params Type[] services)
        {
            Started = true;
            Log($"Start {appSecret} {string.Join(", ", services.Select(service => service.Name))}");
        }

        internal static void Log(string line)
        {
            if (!Started) return;
            Trace.WriteLine(line);
            lock (logFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(logFile));
                File.AppendAllText(logFile, line.Replace("\n", " ").Replace("\r", "") + "\n");
            }
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
            => AppCenter.Log($"Analytics {name} {string.Join(", ", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))}");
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
            => AppCenter.Log($"Crashes {exception?.GetType().Name}: {exception?.Message} {string.Join(", ", (properties ?? new Dictionary<string, string>()).Select(p => p.Key + "=" + p.Value))}");

        public static Task<bool> HasCrashedInLastSessionAsync() => Task.FromResult(false);

        public static Task<ErrorReport> GetLastSessionCrashReportAsync() => Task.FromResult<ErrorReport>(null);
    }
}
