
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// One e-mail address of a customer.
    /// </summary>
    public class EmailAddress
    {
        public long? id { get; set; }
        public string Email { get; set; }
        public bool IsPrimary { get; set; }
        public bool DoNotEmail { get; set; }
    }
}
