namespace RalvaRio.Controls.Models
{
    /// <summary>
    /// A company whose stock the current dealer may search, as the SharedInventoryCompany
    /// endpoint lists them.
    /// </summary>
    public class SharedInventoryCompany
    {
        public int CompanyId { get; set; }

        public string Company { get; set; }
    }
}
