using System;
using System.Linq;
using Newtonsoft.Json;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Util.Models
{
    /// <summary>
    /// One run of the push notification checks: the app's settings, the device's settings, the
    /// token registration and a test notification, each with its result.
    /// </summary>
    public class PushNotificationDiagnostics : BaseBindableObject
    {
        public class Result : BaseBindableObject
        {
            public enum ResultTypes
            {
                Running,
                Success,
                Warning,
                Failed,
                Inconclusive
            }

            private ResultTypes resultType;
            private string details;

            public string Name { get; set; }

            public ResultTypes ResultType
            {
                get => resultType;
                set
                {
                    resultType = value;
                    RaisePropertyChanged();
                }
            }

            public string Details
            {
                get => details;
                set
                {
                    details = value;
                    RaisePropertyChanged();
                }
            }
        }

        public Guid Id { get; } = Guid.NewGuid();
        public string AppName { get; private set; }
        public Result AppSettings { get; private set; }
        public Result DeviceSettings { get; private set; }
        public Result TokenRegistration { get; private set; }
        public Result TestNotification { get; private set; }

        /// <summary>A run is under way while one of its checks is still running.</summary>
        public bool IsProcessing => Results.Any(r => r.ResultType == Result.ResultTypes.Running);

        /// <summary>The results as JSON, for the diagnostics event.</summary>
        public string LogValue => JsonConvert.SerializeObject(Results.Select(r => new { r.Name, ResultType = r.ResultType.ToString(), r.Details }));

        private Result[] Results => new[] { AppSettings, DeviceSettings, TokenRegistration, TestNotification };

        /// <summary>A new run; when it is started, each check begins as Running, else as Inconclusive.</summary>
        public static PushNotificationDiagnostics Create(string appName, bool isRunning)
        {
            Result NewResult(string name) => new Result
            {
                Name = name,
                ResultType = isRunning ? Result.ResultTypes.Running : Result.ResultTypes.Inconclusive
            };
            return new PushNotificationDiagnostics
            {
                AppName = appName,
                AppSettings = NewResult(nameof(AppSettings)),
                DeviceSettings = NewResult(nameof(DeviceSettings)),
                TokenRegistration = NewResult(nameof(TokenRegistration)),
                TestNotification = NewResult(nameof(TestNotification))
            };
        }

        public override void Dispose()
        {
            foreach (var result in Results)
                result.Dispose();
            base.Dispose();
        }
    }
}
