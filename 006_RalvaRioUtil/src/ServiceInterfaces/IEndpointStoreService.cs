/*
 * Cache-backed endpoint contract whose entries are keyed by controller and IQuery. GetStoreCopy
 * and SaveCopyToStore reach the stored copy directly, and FlushStore takes an optional controller
 * and query, both null by default.
 */
using System.Threading.Tasks;
using RalvaRio.Util.Models;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IEndpointStoreService
    {
        Task<T> GetAsync<T>(string controller, IQuery query);
        Task<T> PostAsync<T>(string controller, IQuery key, T entity);
        Task<T> PutAsync<T>(string controller, IQuery key, T entity);
        T GetStoreCopy<T>(string controller, IQuery query);
        void SaveCopyToStore<T>(string controller, IQuery query, T result);
        void FlushStore(string controller = null, IQuery query = null);
    }
}
