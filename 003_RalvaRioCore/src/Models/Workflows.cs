/*
 * Workflow definition with its company, activity flags, trigger, first activity id and edit dates.
 */
using System;
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
  [JsonObject]
  public class Workflows
  {
    /// <summary>
    /// Maps Id to the lowercase JSON key "id"; other properties keep their default names.
    /// </summary>
    [JsonProperty("id")]
    public int Id { get; set; }
    public int CompanyId { get; set; }
    public DateTime? DateEntered { get; set; }
    public DateTime? DateLastEdited { get; set; }
    public int? FirstWorkflowActivityId { get; set; }
    public bool IsActive { get; set; }
    public bool IsVisible { get; set; }
    public string Name { get; set; }
    public int TriggeringEvent { get; set; }
  }
}
