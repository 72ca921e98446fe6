
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A customer's postal address as the server keeps it.
    /// </summary>
    public class PostalAddress
    {
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public int? StateId { get; set; }
        public string County { get; set; }
        public int? Country { get; set; }
        public string Zip { get; set; }
    }
}
