/*
 * Endpoint contract that fetches a dashboard by opportunity id, or any IQuery result wrapped in
 * DefaultResponse.
 */
using System.Threading.Tasks;
using RalvaRio.Util.Models;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IDarwinEndpointService : IBaseService
    {
        Task<TResponse> GetDashboard<TResponse>(int opportunityId) where TResponse : class;
        Task<DefaultResponse<TResult>> GetAsync<TResult>(IQuery query) where TResult : class;
    }
}
