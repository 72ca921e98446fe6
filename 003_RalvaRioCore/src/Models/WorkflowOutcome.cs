/*
 * One outcome of a workflow activity: what it closes or completes, the opportunity status it sets
 * and the follow-up activities it leads to. AddHours and AddDays read due offsets from the first
 * follow-up entry and return 0 when any link in that chain is missing. Dispose releases the
 * follow-up list.
 */
using System.Collections.Generic;
using System.Linq;

using RalvaRio.Util.Helpers;

namespace RalvaRio.Core.Models
{
  public class WorkflowOutcome
  {
    public WorkflowOutcome() { }
    public long? id;
    public int CompanyId;
    public long? WorkflowActivityId;
    public bool ClosesActivity { get; set; }
    public bool ClosesOpenActivities { get; set; }
    public bool CompletesActivity { get; set; }
    public bool IsActive { get; set; }
    public bool IsDefault { get; set; }
    public string Name { get; set; }
    public long? OpptyStatusId { get; set; }
    public int SortOrder { get; set; }
    public ActivityTypes ActivityType { get; set; }

    public List<WorkflowNextActivity> WorkflowNextActivities { get; set; }

    public int DueAfterNumDays { get; set; }
    public int DueAfterNumHours { get; set; }
    /// <summary>
    /// Write-only: assigning ActivityName stores the value in Name.
    /// </summary>
    public string ActivityName { set { Name = value; } }
    /// <summary>
    /// Only the first follow-up entry is read, and later entries are ignored. A null or empty list,
    /// a null first entry, a missing NextWorkflowActivity or a null DueAfterNumHours each give 0.
    /// AddDays follows the same steps with DueAfterNumDays.
    /// </summary>
    public int AddHours
    {
      get
      {
        var addHour = 0;
        if (WorkflowNextActivities != null)
        {
          var nxtActivity = WorkflowNextActivities.FirstOrDefault();
          if (nxtActivity != null)
          {
            if (nxtActivity.NextWorkflowActivity != null)
            {
              if (nxtActivity.NextWorkflowActivity.DueAfterNumHours != null)
              {
                addHour = (int)nxtActivity.NextWorkflowActivity.DueAfterNumHours;
              }
            }
          }
        }
        return addHour;
      }
    }

    public int AddDays
    {
      get
      {
        var addDay = 0;
        if (WorkflowNextActivities != null)
        {
          var nxtActivity = WorkflowNextActivities.FirstOrDefault();
          if (nxtActivity != null)
          {
            if (nxtActivity.NextWorkflowActivity != null)
            {
              if (nxtActivity.NextWorkflowActivity.DueAfterNumDays != null)
              {
                addDay = (int)nxtActivity.NextWorkflowActivity.DueAfterNumDays;
              }
            }
          }
        }

        return addDay;
      }
    }

    /// <summary>
    /// Hands the list to ListHelper.Dispose and clears the reference, so a second call returns at
    /// the null check.
    /// </summary>
    public void Dispose()
    {
      if (WorkflowNextActivities == null) return;

      ListHelper.Dispose(WorkflowNextActivities);
      WorkflowNextActivities = null;
    }
  }
}
