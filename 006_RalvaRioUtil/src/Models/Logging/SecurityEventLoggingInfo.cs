/*
 * Security action event that can go to AppCenter, Amplitude or both, built only through the three
 * factories. The AppCenter name is the Security constant plus the action name. Only login,
 * re-authentication and logout actions have an Amplitude name, so other actions never reach
 * Amplitude.
 */
using RalvaRio.Util.Helpers;

namespace RalvaRio.Util.Models.Logging {
	public class SecurityEventLoggingInfo : CustomEventLoggingInfo {
		public enum ActionTypes {
			DirectLogin,
			SSOLogin,
			SSOBiometricsLogin,
			StandardReAuth,
			BiometricsReAuth,
			PasswordChanged,
			CompanyChanged,
			BiometricsEnabled,
			BiometricsDisabled,
			Logout,
			Login = DirectLogin,
			SsoLogin = SSOLogin,
			SsoBiometricsLogin = SSOBiometricsLogin,
			ChangePassword = PasswordChanged,
			UpdatePassword = PasswordChanged,
			ChangeUser = CompanyChanged,
			PasswordBasedLoginCompleted,
			BiometricsBasedLoginCompleted
        }

        public ActionTypes ActionType { get; set; }

        /// <summary>
        /// Both names are passed with the Security constant as the event code. The three-string
        /// call lands on the full base constructor, so PlatformList follows which names are
        /// non-null.
        /// </summary>
        protected SecurityEventLoggingInfo(string eventName, string amplitudeEventName, ActionTypes actionType)
            : base(eventName, amplitudeEventName, Util.Helpers.Constants.Logging.Events.Security) {
            this.ActionType = actionType;
        }

        /// <summary>
        /// For an action with no Amplitude name, e.g. PasswordChanged, the result is AppCenter-only
        /// despite the factory's name.
        /// </summary>
        public static SecurityEventLoggingInfo CreateCombinedEvent(ActionTypes actionType) {
            return new SecurityEventLoggingInfo(GetAppCenterEventName(actionType), GetAmplitudeEventName(actionType), actionType);
        }

        public static SecurityEventLoggingInfo CreateAppCenterEvent(ActionTypes actionType) {
            return new SecurityEventLoggingInfo(GetAppCenterEventName(actionType), null, actionType);
        }

        /// <summary>
        /// For an action without an Amplitude name this yields an event whose PlatformList is
        /// empty.
        /// </summary>
        public static SecurityEventLoggingInfo CreateAmplitudeEvent(ActionTypes actionType) {
            return new SecurityEventLoggingInfo(null, GetAmplitudeEventName(actionType), actionType);
        }

        private static string GetAppCenterEventName(ActionTypes actionType) {
            return $"{Util.Helpers.Constants.Logging.Events.Security}.{actionType}";
        }

        private static string GetAmplitudeEventName(ActionTypes actionType) {
            switch (actionType) {
                case ActionTypes.DirectLogin:
                case ActionTypes.SSOLogin:
                case ActionTypes.SSOBiometricsLogin:
                case ActionTypes.StandardReAuth:
                case ActionTypes.BiometricsReAuth:
                    return Util.Helpers.Constants.Logging.AmplitudeEvents.Login;
                case ActionTypes.Logout:
                    return Util.Helpers.Constants.Logging.AmplitudeEvents.Logout;
            }
            return null;
        }
    }
}
