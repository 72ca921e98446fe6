/*
 * Contract for a query object that builds its own request URL.
 */
namespace RalvaRio.Util.Models
{
    public interface IQuery
    {
        string BuildUrl();
    }
}
