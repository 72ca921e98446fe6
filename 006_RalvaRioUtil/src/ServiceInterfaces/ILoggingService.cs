/*
 * Logging contract that holds an observable collection of LogItem and an EventLevel, writes titled
 * lines with optional colors, and logs typed exception and event info.
 */
using RalvaRio.Util.ClassInterfaces;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Diagnostics.Tracing;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface ILoggingService
    {
        ObservableCollection<LogItem> LogItems { get; }
        EventLevel LogLevel { get; }

        void WriteLine(string title, string message, Color? titleColor = null, Color? messageColor = null);
        /// <summary>
        /// Because of CallerMemberName, leaving the argument out makes the compiler pass the
        /// calling member's name; CallerFullName also takes the caller's type.
        /// </summary>
        string CallerName([CallerMemberName] string caller = "");
        string CallerFullName(System.Type callerType, [CallerMemberName] string caller = "");
        void LogException<T>(T exceptionInfo) where T : ExceptionLoggingInfo;
        void LogEvent<T>(T eventInfo) where T : CustomEventLoggingInfo;
    }
}
