/*
 * Builds "?videoId=N". A null video id leaves the value empty, giving "?videoId=".
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class DeleteVideoQuery : IQuery
    {
        public int? VideoId { get; set; }
        public int PageNumber { get; set; }
        public int Pull { get; set; }

        public string BuildUrl()
        {
            return "?videoId=" + VideoId;
        }
    }
}
