/*
 * Builds "?workflowActivityId=" plus the id, with an empty value when null.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Queries
{
    public class WorkflowOutcomesQuery : IQuery
    {
        public int? workflowActivityId { get; set; }

        public string BuildUrl()
        {
            return "?workflowActivityId=" + workflowActivityId;
        }

    }
}
