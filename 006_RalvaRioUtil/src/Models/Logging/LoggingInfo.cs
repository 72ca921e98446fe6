/*
 * Root of the logging models: it builds string property dictionaries per analytics platform and
 * holds the shared session id, the environment lookup, the level and extension data. GetAllProps
 * calls the virtual GetEventProps and then merges the virtual GetUserProps into the same
 * dictionary. Subclasses therefore extend the two halves separately, each calling the base first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Extensions;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Util.Models.Logging {
	public abstract class LoggingInfo : IAnalyticsInfo {
		/// <summary>
		/// Created once when the type is first used, so every event from one app run reports the
		/// same id.
		/// </summary>
		public static Guid SessionId { get; } = Guid.NewGuid();

        public const int AppCenterMaxProps = 20;

		public enum AnalyticsPlatforms {
			AppCenter,
			Amplitude,
			/// <summary>
			/// Droid has Amplitude's value, so any check against Amplitude also matches Droid.
			/// </summary>
			Droid = Amplitude
		}

		public bool SuppressLogging { get; set; }

		public Environments Environment {
			get {
				// Falls back to Unknown when the client service cannot be resolved or is null.
				if (ServiceHelper.CanResolveService<IClientService>() && ServiceHelper.ClientService != null) {
					return ServiceHelper.ClientService.CurrentEnvironment;
				}
				return Environments.Unknown;
			}
		}

        public string UniqueId { get; protected set; }

        public string FormatDate(AnalyticsPlatforms platform, DateTime? date)
        {
            if (date == null) {
                return null;
            }
            // The "o" format is the ISO 8601 round-trip pattern.
            return date.Value.ToString("o");
        }

        public virtual Dictionary<string, string> GetEventProps(AnalyticsPlatforms platform, bool detailed = true)
        {
            var props = new Dictionary<string, string>();
            props.AddProp("Environment", this.Environment.ToString());

            if (platform == AnalyticsPlatforms.AppCenter) {
                props.AddProp("SessionId", SessionId.ToString());
            }
            if (platform == AnalyticsPlatforms.Amplitude) {
                props.AddProp("AppName", ServiceHelper.AppService.AppName);
            }
            // ExtensionData entries are added after the built-in ones, so a caller can attach
            // arbitrary key/value pairs to any event.
            foreach (var dictionaryItem in this.ExtensionData) {
                props.AddProp(dictionaryItem.Key, dictionaryItem.Value);
            }
            return props;
        }

        public virtual Dictionary<string, string> GetUserProps(AnalyticsPlatforms platform, bool detailed = true) {
            return new Dictionary<string, string>();
        }

        public virtual Dictionary<string, string> GetAllProps(AnalyticsPlatforms platform = AnalyticsPlatforms.AppCenter, bool detailed = true) {
            var eventProps = this.GetEventProps(platform, detailed);
            eventProps.AddRange(this.GetUserProps(platform, detailed));

            return eventProps;
        }

        public virtual Dictionary<string, double> GetMeasures(bool detailed = true) {
            return new Dictionary<string, double>();
        }

        public virtual EventLevel LogLevel {
            get; set;
        } = EventLevel.Verbose;

        public Dictionary<string, string> ExtensionData {
            get; set;
        } = new Dictionary<string, string>();

        public bool AllowMultiplePerSession {
            get; protected set;
        } = true;
    }
}
