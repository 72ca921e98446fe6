
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An activity in the user's organizer (Organizer endpoint).
    /// </summary>
    public class OrganizerItem
    {
        public long id { get; set; }
        public long ActivityTypeId { get; set; }
        public string ActivityTypeName { get; set; }
        public int? AssignedUserId { get; set; }
        public string DeptType { get; set; }
    }
}
