/*
 * Holds the outcome of a crypto call: a status, an optional error code and the resulting string.
 */
using RalvaRio.Util.Helpers;

namespace RalvaRio.Util.Models.Security
{
    public class CryptoResult
    {
        public enum StatusCodes
        {
            Success,
            Canceled,
            Failed,
            /// <summary>
            /// Lowercase alias equal to Success (0).
            /// </summary>
            success = Success
        }

        public StatusCodes StatusCode { get; set; }

        public ErrorCodes? ErrorCode { get; set; }

        public string Value { get; set; }
    }
}
