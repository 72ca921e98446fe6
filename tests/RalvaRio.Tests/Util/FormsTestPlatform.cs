// Test support: the platform services Xamarin.Forms asks for before pages and bindings work,
// and a logging service that records what the code under test logs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.Tracing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using FreshMvvm;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

// Forms, FreshIOC and MessagingCenter are static: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RalvaRio.Tests.Util
{
    /// <summary>
    /// Every logged event and exception goes into one concurrent queue, so enqueues from several
    /// threads need no lock; WriteLine output is dropped.
    /// </summary>
    public class RecordingLogger : ILoggingService
    {
        public System.Collections.Concurrent.ConcurrentQueue<CustomEventLoggingInfo> Logged { get; } = new System.Collections.Concurrent.ConcurrentQueue<CustomEventLoggingInfo>();
        public ObservableCollection<LogItem> LogItems { get; } = new ObservableCollection<LogItem>();
        public EventLevel LogLevel => EventLevel.Verbose;
        public void WriteLine(string title, string message, Color? titleColor = null, Color? messageColor = null) { }
        public string CallerName([CallerMemberName] string caller = "") => caller;
        /// <summary>
        /// With callerType X.Y and a call from Save this gives X.Y.Save, the form
        /// LoggedExceptionFrom matches with its dot-prefixed suffix.
        /// </summary>
        public string CallerFullName(Type callerType, [CallerMemberName] string caller = "") => callerType.FullName + "." + caller;
        public void LogException<T>(T exceptionInfo) where T : ExceptionLoggingInfo => Logged.Enqueue(exceptionInfo);
        public void LogEvent<T>(T eventInfo) where T : CustomEventLoggingInfo => Logged.Enqueue(eventInfo);
    }

    public static class FormsTestPlatform
    {
        /// <summary>
        /// Guards Init so that two callers cannot both install the Forms statics.
        /// </summary>
        private static readonly object gate = new object();
        private static bool initialized;

        /// <summary>Whether the code under test logged an exception from the named method.</summary>
        public static bool LoggedExceptionFrom(string method)
            => Logger.Logged.Any(info => info is ExceptionLoggingInfo exception && exception.Method.EndsWith("." + method));

        /// <summary>
        /// The cast throws InvalidCastException if a different ILoggingService was registered after
        /// the last Init.
        /// </summary>
        public static RecordingLogger Logger => (RecordingLogger)FreshIOC.Container.Resolve<ILoggingService>();

        /// <summary>Sets up Forms once per test run, and registers a fresh recording logger for each test.</summary>
        public static void Init()
        {
            lock (gate)
            {
                // This runs on every call, before the early return, which makes the logger fresh
                // per test while the Forms statics below are set only once.
                FreshIOC.Container.Register<ILoggingService, RecordingLogger>().AsSingleton();
                if (initialized)
                    return;
                // Device.PlatformServices and Device.Info are static and stay set for the rest of
                // the run.
                Device.PlatformServices = new PlatformServices();
                Device.Info = new DeviceInfo();
                initialized = true;
            }
        }

        /// <summary>
        /// The sizes agree with the scaling factor: 1080 by 1920 pixels at 3 gives 360 by 640.
        /// </summary>
        private class DeviceInfo : Xamarin.Forms.Internals.DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        private class PlatformServices : IPlatformServices
        {
            /// <summary>
            /// No invoke is ever required and BeginInvokeOnMainThread runs the action inline, so
            /// main-thread work happens synchronously on the test thread.
            /// </summary>
            public bool IsInvokeRequired => false;
            public string RuntimePlatform => Device.Android;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public void BeginInvokeOnMainThread(Action action) => action();
            /// <summary>
            /// The ticker's timer does nothing when enabled.
            /// </summary>
            public Ticker CreateTicker() => new NoTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            /// <summary>
            /// Both hashes return their input unchanged.
            /// </summary>
            public string GetHash(string input) => input;
            public string GetMD5Hash(string input) => input;
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
            public Color GetNamedColor(string name) => Color.Default;
            /// <summary>
            /// Every native view measures 100 by 20 whatever the constraints.
            /// </summary>
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(100, 20));
            /// <summary>
            /// Stream and isolated storage requests throw NotSupportedException, so code that needs
            /// them fails at once.
            /// </summary>
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void OpenUriAction(Uri uri) { }
            public void QuitApplication() { }
            /// <summary>
            /// StartTimer ignores the callback, so Device timers never fire.
            /// </summary>
            public void StartTimer(TimeSpan interval, Func<bool> callback) { }
        }

        private class NoTicker : Ticker
        {
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }
    }
}
