/*
 * Photo record that holds a URL or an inline Base64 image, along with label, order and links to a
 * vehicle and a damage entry. Dispose releases the Base64 text, and LogValue gives a fixed label
 * whatever the contents.
 */
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Helpers;
using System;

namespace RalvaRio.Core.Models
{
  public class VehiclePhoto : IDisposable, ILogItem
  {
    public long Id { get; set; }
    public string Label { get; set; }
    public string PhotoURL { get; set; }
    public string Base64Image { get; set; }
    public string OriginalPhotoName { get; set; }
    public bool Active { get; set; }
    public int Order { get; set; }
    public string VIN { get; set; }
    public int VehicleId { get; set; }
    public int DamageId { get; set; }
    public bool IsDamagePhoto { get; set; }

    /// <summary>
    /// Both arguments default to empty strings, so the no-argument form leaves PhotoURL and
    /// Base64Image non-null.
    /// </summary>
    public VehiclePhoto(string url = "", string base64 = "")
    {
      PhotoURL = url;
      Base64Image = base64;
    }
    public string LogValue => "Vechicle Photo";

    /// <summary>
    /// Clears only Base64Image, leaving it null; all other fields remain usable.
    /// </summary>
    public void Dispose()
    {
      Base64Image = string.Empty;
      Base64Image = null;
    }
  }
}
