/*
 * Carries a single search string for finding customers.
 */
namespace RalvaRio.Core.Models
{
    public class CustomerSearch
    {
        public string SearchString { get; set; }
    }
}
