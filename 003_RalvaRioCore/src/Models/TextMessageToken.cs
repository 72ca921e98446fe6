/*
 * Carries a text message token read from JSON under the name TextMessageToken, together with an
 * error string.
 */
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    public class TextMessageToken
    {
        #region "properties"
        #region "json properties"
        [JsonProperty("TextMessageToken")]
        public string Token { get; set; }
        #endregion "json properties"
        /// <summary>
        /// Error has no JsonProperty attribute, but Json.NET still maps public properties by their
        /// names by default.
        /// </summary>
        public string Error { get; set; }
        #endregion "properties"

        #region "constructors and destructors"
        #endregion "constructors and destructors"

        #region "event handlers"
        #endregion "event handlers"

        #region "public methods"
        #endregion "public methods"

        #region "private methods"
        #endregion "private methods"

        #region "helpers and misc"
        #endregion "helpers and misc"
    }
}
