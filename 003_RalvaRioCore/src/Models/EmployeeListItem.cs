/*
 * A minimal id and name pair for one employee in a list.
 */
namespace RalvaRio.Core.Models
{
    public class EmployeeListItem
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
