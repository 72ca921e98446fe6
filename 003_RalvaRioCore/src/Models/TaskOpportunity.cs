/*
 * Pairs an integer id, kept as a public field, with a display name.
 */
namespace RalvaRio.Core.Models
{
    public class TaskOpportunity
    {
        public int id;

        public string DisplayName { get; set; }
    }
}
