/*
 * Abstract base activity that receives the browser redirect at the end of a web single sign-on or
 * logout and turns it into an SSOMessage. OnCreate inspects the intent's data URI and fills in the
 * authResultMessage field. OnResume then sends that message on the "SSOMessage" key through the
 * main-thread helper and finishes the activity. The field starts as an unsuccessful result with a
 * friendly error text, so any path that returns early or throws still reports a failure unless the
 * field was changed first.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using RalvaRio.Core.Models;
using static RalvaRio.Util.Helpers.UtilsHelper;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;
using AppHelper = RalvaRio.Util.Helpers.ServiceHelper;
using ThreadHelper = RalvaRio.Util.Helpers.ThreadHelper;

namespace RalvaRio.Controls.Android.CustomRenderers
{
    public abstract class WebAuthCallbackActivity : global::Android.App.Activity
    {
        // ============================================================
        // Data
        // ============================================================
        private const string FRIENDLY_ERROR_MESSAGE = "There was an issue while trying to process the single sign-on request.";
        /// <summary>
        /// Default result: unsuccessful, with the friendly error. Each failure branch sets an Issue
        /// and appends a short suffix to that text; only the success branch replaces the whole
        /// object.
        /// </summary>
        private SSOMessage authResultMessage = new SSOMessage
        {
            EventType = SSOMessage.EventTypes.SingleSignOnUnsuccessful,
            FriendlyErrorMessage = FRIENDLY_ERROR_MESSAGE
        };

        // ============================================================
        // Lifecycle Code
        // ============================================================
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                // ============================================================
                // Handle the intent
                // ============================================================
                var uri = Intent?.DataString;

                // The logout callback is checked before the login callback, both as
                // case-insensitive prefixes. A logout match only switches the event type, so the
                // default friendly error text stays on the message.
                if (uri != null && uri.ToString()?.StartsWith(AppHelper.SecurityService.SsoWebAuthLogoutCallbackUrl, StringComparison.OrdinalIgnoreCase) == true)
                {
                    // ============================================================
                    // if the URI is for the SLO, close the browser window/tab
                    // ============================================================
                    authResultMessage.EventType = SSOMessage.EventTypes.LogoutSuccessful;
                    // Returns without logging; OnResume still sends the LogoutSuccessful message.
                    return;
                }
                else if (uri == null || uri.ToString()?.StartsWith(AppHelper.SecurityService.SsoWebAuthCallbackUrl, StringComparison.OrdinalIgnoreCase) != true)
                {
                    // ============================================================
                    // If the URI is null or invalid, treat as unsuccessful
                    // ============================================================
                    authResultMessage.Issue = SSOMessage.IssueTypes.InvalidCallbackUrl;
                    // A missing URI, or one that does not start with the callback URL, ends here
                    // with the text becoming the friendly message followed by " (callbackUrl)".
                    authResultMessage.FriendlyErrorMessage += " (callbackUrl)";
                    AppHelper.LoggingService.LogException(new ExceptionLoggingInfo(new Exception($"Invalid callback url ({uri}) returned."), AppHelper.LoggingService.CallerFullName(GetType(), "OnCreate"), authResultMessage.FriendlyErrorMessage));
                    return;
                }

                // ============================================================
                // Parse auth token from uri
                // ============================================================
                var uriArguments = HttpUtility.ParseQueryString(new Uri(uri));
                // Reads the "authtoken" query parameter; a missing key gives null, which is
                // handled the same as an empty value below.
                var loginAccessToken = uriArguments.ContainsKey("authtoken") ? uriArguments["authtoken"] : null;

                // A callback URL without a usable token is reported as InvalidLoginToken.
                if (string.IsNullOrEmpty(loginAccessToken))
                {
                    // ============================================================
                    // Unsuccessful
                    // ============================================================
                    authResultMessage.Issue = SSOMessage.IssueTypes.InvalidLoginToken;
                    authResultMessage.FriendlyErrorMessage += " (token)";
                    AppHelper.LoggingService.LogException(new ExceptionLoggingInfo(new Exception("Invalid login token returned."), AppHelper.LoggingService.CallerFullName(GetType(), "OnCreate"), authResultMessage.FriendlyErrorMessage));
                    return;
                }

                // ============================================================
                // Success! Store the loginAccessToken
                // ============================================================
                authResultMessage = new SSOMessage
                {
                    Token = loginAccessToken,
                    EventType = SSOMessage.EventTypes.SingleSignOnSuccessful
                };
            }
            catch (Exception ex)
            {
                // Any exception, such as a URI that System.Uri cannot parse, is logged and leaves
                // the message as it stood, which is the default failure when the parse step
                // throws.
                AppHelper.LoggingService.LogException(new ExceptionLoggingInfo(ex, AppHelper.LoggingService.CallerFullName(GetType(), "OnCreate"), FRIENDLY_ERROR_MESSAGE));
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The send and Finish are handed to ThreadHelper together with the value 1000, so the
            // result goes out on the main thread rather than directly inside the lifecycle
            // callback.
            if (authResultMessage != null)
            {
                ThreadHelper.InvokeOnMainThread(() => 
                {
                    // ============================================================
                    // Send the authentication result message
                    // ============================================================
                    MessagingCenter.Send(authResultMessage, "SSOMessage");

                    // ============================================================
                    // Finish *this* activity as keeping it in the stack would
                    // allow the user to return to the SSO screen by pressing back
                    // which won't do anything because the SSOMessage was already sent
                    // ============================================================
                    Finish();
                },
                1000);

                return;
            }
        }
    }
}
