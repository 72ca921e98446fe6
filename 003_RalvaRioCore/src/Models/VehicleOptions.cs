/*
 * A category holding Options entries, each with a title, a data string and an availability type.
 * The list stays null until it is assigned.
 */
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
  public class VehicleOptions
  {
    public string Category { get; set; }
    public List<Options> Options { get; set; }
  }
  public class Options
  {
    public string Title { get; set; }
    public string Data { get; set; }
    public string AvailabilityType { get; set; }
  }
}
