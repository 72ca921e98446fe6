/*
 * Model-year entry whose DisplayText mirrors Year and whose SortOrder is always null.
 */
namespace RalvaRio.Core.Models
{
  public class VehicleYear
  {
    public int? id { get; set; }
    public string Year { get; set; }

    public string DisplayText => Year;

    public int? SortOrder => null;
  }
}
