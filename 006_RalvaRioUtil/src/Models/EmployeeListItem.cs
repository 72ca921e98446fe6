/*
 * Minimal employee id and name pair.
 */
namespace RalvaRio.Util.Models
{
    public class EmployeeListItem
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
