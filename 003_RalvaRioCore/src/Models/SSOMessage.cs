
/*
 * Carries the result of one single sign-on step as plain data: the event, any issue, and the
 * token, company, environment and message that go with it.
 */
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Result of a single sign-on step, from the browser callback to the login page.
    /// </summary>
    public class SSOMessage
    {
        public enum EventTypes
        {
            Unknown,
            SingleSignOnSuccessful,
            SingleSignOnUnsuccessful,
            SingleSignOnCancelled,
            /// <summary>
            /// These aliases take their partner's value, so Authorized equals
            /// SingleSignOnSuccessful (1) and a switch can't list both. LogoutSuccessful follows
            /// BiometricsNotSupported (3) and so is 4.
            /// </summary>
            Authorized = SingleSignOnSuccessful,
            AuthorizationFailed = SingleSignOnUnsuccessful,
            BiometricsNotSupported = SingleSignOnCancelled,
            LogoutSuccessful
        }

        public enum IssueTypes
        {
            None,
            Error,
            InvalidCallbackUrl,
            InvalidLoginToken
        }

        public EventTypes EventType { get; set; }
        public IssueTypes Issue { get; set; }
        public string Token { get; set; }
        public string CompanyName { get; set; }
        public string Environment { get; set; }
        public string FriendlyErrorMessage { get; set; }
    }
}
