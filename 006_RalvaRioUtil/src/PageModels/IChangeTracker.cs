/*
 * Contract for page models whose tracked changes can be reset.
 */
namespace RalvaRio.Util.PageModels
{
    public interface IChangeTracker
    {
        void Reset();
    }
}
