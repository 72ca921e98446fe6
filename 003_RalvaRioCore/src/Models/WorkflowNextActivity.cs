/*
 * Links a workflow outcome to the next activity or workflow it triggers, with optional ids and an
 * embedded next-activity object.
 */
namespace RalvaRio.Core.Models
{
  public class WorkflowNextActivity
  {
    public int? id { get; set; }
    public int CompanyId { get; set; }
    public int TriggeringEvent { get; set; }
    public bool IsActive { get; set; }
    public NextWorkflowActivity NextWorkflowActivity { get; set; }
    public long? NextWorkflowActivityId { get; set; }
    public long? NextWorkflowId { get; set; }
    public long WorkflowOutcomeId { get; set; }
  }
}
