
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Which inventory a search covers: new, used or both.
    /// </summary>
    public enum NewUsedBoth
    {
        Both,
        New,
        Used
    }
}
