/*
 * Base for services; its Dispose is not IDisposable, so a using statement will not call it.
 */
namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IBaseService
    {
        void Dispose();
    }
}
