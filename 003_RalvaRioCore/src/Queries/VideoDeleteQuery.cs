/*
 * Builds "?videoId=" plus the id; a null VideoId leaves the value empty.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class VideoDeleteQuery : IQuery
    {
        public long? VideoId { get; set; }
        public int PageNumber { get; set; }


        public int Pull { get; set; }
        public string BuildUrl()
        {
            return "?videoId=" + VideoId;
        }

    }
}
