/*
 * Builds the photo request query. The color is prefixed with an encoded '#', so BGColor "FFFFFF"
 * yields "bgColor=%23FFFFFF".
 */
namespace RalvaRio.ServiceImplementations.Queries
{
    using System;
    using RalvaRio.Util.Models;

    public class PhotoQuery : IQuery
    {
        public int PersonId { get; set; }

        public string BGColor { get; set; }

        public int FontSize { get; set; }

        public string BuildUrl()
        {
            return $"?personId={PersonId}&bgColor=%23{(BGColor == null ? string.Empty : Uri.EscapeDataString(BGColor))}&fontPointSize={FontSize}";
        }
    }
}
