/*
 * Names a video archive entry and links it to a company and a customer.
 */
namespace RalvaRio.Core.Models
{
  public class VideoArchive
  {
    public int CompanyId { get; set; }
    public int CustomerId { get; set; }
    public string Name { get; set; }
  }
}
