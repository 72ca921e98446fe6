/*
 * Turns the outcome of a click-to-call attempt into a WebViewSource for display: an error message,
 * a result URL, a "Calling..." notice, or the result text. Any exception while building it is
 * logged and replaced by a fixed error page.
 */
#region Namespace/usings
using RalvaRio.Util.Helpers;
using Newtonsoft.Json;
using System;
using System.Net;
using Xamarin.Forms;
#endregion

namespace RalvaRio.Core.Models
{
    public class ClickToCallModel
    {
        /// <summary>
        /// Case-sensitive check: the URL must contain the lowercase text "http".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool ShowWebViewResult { get => !string.IsNullOrEmpty(resultUrl) && resultUrl.Contains("http"); }

        public bool CallConnected { get; set; }
        public string resultUrl { get; set; }
        public string errorMessage { get; set; }
        public string phoneCode { get; set; }
        public string edid { get; set; }
        public string dail2 { get; set; }
        public string dail1 { get; set; }
        public string lid { get; set; }
        public bool RequiresExternalConnection { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public WebViewSource Source
        {
            get
            {
                try
                {
                    // An error message takes priority over every other field. It is HTML-encoded
                    // so that any markup in it shows as text.
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        return new HtmlWebViewSource()
                        {
                            Html = "<html><body><div>" + WebUtility.HtmlEncode(errorMessage) + "</div></body></html>"
                        };
                    }
                    else if (RequiresExternalConnection)
                    {
                        // When an external connection is required, resultUrl is loaded as it is,
                        // without the validity check used in the next branch.
                        return new UrlWebViewSource()
                        {
                            Url = resultUrl
                        };
                    }
                    else if (UtilsHelper.UriUtils.IsValid(resultUrl))
                        return new UrlWebViewSource()
                        {
                            Url = resultUrl
                        };

                    // Reached only when there is no error, no external connection, and resultUrl
                    // is not a valid URI.
                    if (CallConnected == true)
                    {
                        return new HtmlWebViewSource()
                        {
                            Html = "<html><body><div>Calling...</div></body></html>"
                        };
                    }

                    // Otherwise resultUrl is shown encoded, as text.
                    return new HtmlWebViewSource()
                    {
                        Html = "<html><body><div>" + WebUtility.HtmlEncode(resultUrl) + "<div></body></html>"
                    };
                }
                catch(Exception e)
                {
                    // The exception is logged and the code falls through to the generic error page
                    // below.
                    ServiceHelper.LoggingService.LogException(new Util.Models.Logging.ExceptionLoggingInfo(e, Util.Helpers.ServiceHelper.LoggingService.CallerFullName(GetType(), nameof(Source))));
                }

                return new HtmlWebViewSource()
                {
                    Html = "<html><body><div>The call could not be made due to an exception.</div></body></html>"
                };
            }
        }
    }
}
