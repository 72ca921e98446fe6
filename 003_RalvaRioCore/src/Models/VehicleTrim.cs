/*
 * Trim entry with a code: DisplayText mirrors Trim, SortOrder is always null, and NO_ACODE is a
 * named string constant.
 */
namespace RalvaRio.Core.Models
{
  public class VehicleTrim
  {
    public const string NO_ACODE = "NoACode";
    public int? id { get; set; }
    public string Acode { get; set; }
    public string Trim { get; set; }

    public string DisplayText => Trim;
    public int? SortOrder => null;
  }
}
