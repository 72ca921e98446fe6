
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A vehicle as it is put into a rich text e-mail.
    /// </summary>
    public class RichTextVehicle
    {
        public int? VehicleId { get; set; }
        public int? CompanyId { get; set; }
        public string Title { get; set; }
        public string Price { get; set; }
        public string VIN { get; set; }
        public string StockNumber { get; set; }
        public string ExteriorColor { get; set; }
        public string InteriorColor { get; set; }
        public string Mileage { get; set; }
        public string ImageUrl { get; set; }
    }
}
