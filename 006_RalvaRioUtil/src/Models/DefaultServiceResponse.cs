/*
 * Service outcome with raw and user-facing error texts.
 */
namespace RalvaRio.Util.Models
{
    public class DefaultServiceResponse
    {
        public bool Success { get; set; }
        public string ErrorText { get; set; }
        public string FriendlyErrorText { get; set; }
        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        public int ErrorCode { get; set; } = -1;

    }
}
