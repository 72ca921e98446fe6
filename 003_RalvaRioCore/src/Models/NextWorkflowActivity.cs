
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The activity a workflow outcome schedules next, due after so many days or hours.
    /// </summary>
    public class NextWorkflowActivity
    {
        public int? DueAfterNumDays { get; set; }
        public int? DueAfterNumHours { get; set; }
    }
}
