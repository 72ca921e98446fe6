
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The ids of the up types (UpType.id) the app picks by name; SERV is a customer who came in
    /// through service.
    /// </summary>
    public enum UpTypes
    {
        SERV = 4
    }
}
