/*
 * Names a relationship type by id; DisplayText simply returns Name.
 */
namespace RalvaRio.Core.Models
{
    public class RelationshipType
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public string DisplayText => Name;
    }
}
