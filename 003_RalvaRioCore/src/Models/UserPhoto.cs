
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The photo of a chat message's sender: a Photo, shown as initials while its link is not valid.
    /// </summary>
    public class UserPhoto : Photo
    {
    }
}
