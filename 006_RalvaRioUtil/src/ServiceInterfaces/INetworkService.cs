/*
 * Network contract with a connection flag and an async reachability check.
 */
using System.Threading.Tasks;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface INetworkService : IBaseService
    {
        bool IsConnected { get; }
        Task<bool> IsNetworkReachable();
    }
}
