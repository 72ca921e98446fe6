/*
 * Typed REST contract for entity type T, whose Delete, Get, Post and Put overloads address a
 * resource by id, entity, raw object or IQuery. Results come back in DeleteResponse or
 * DefaultResponse wrappers. Each request method takes cancelPreviousRequests and an optional
 * retryCommand, and most also take silent.
 */
using RalvaRio.Util.Models;
using Plugin.Connectivity.Abstractions;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IEndpointService<T> : IBaseService
    {
        /// <summary>
        /// Only the entity overload of DeleteAsync accepts silent; the id and query forms do not.
        /// </summary>
        Task<DeleteResponse> DeleteAsync(string entityId, bool cancelPreviousRequests = false,
            ICommand retryCommand = null);

        Task<DeleteResponse> DeleteAsync(IQuery query, bool cancelPreviousRequests = false,
            ICommand retryCommand = null);

        Task<DeleteResponse> DeleteAsync(T entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false);

        Task<DefaultResponse<T>> GetAsync(bool cancelPreviousRequests = false, ICommand retryCommand = null,
            bool silent = false, bool logNulls = false);

        Task<DefaultResponse<T>> GetAsync(IQuery query, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false, bool logNulls = false);

        /// <summary>
        /// Returns a DefaultResponse of TResult instead of T, for results whose shape differs from
        /// the endpoint's entity type.
        /// </summary>
        Task<DefaultResponse<TResult>> GetAsync<TResult>(IQuery query, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false, bool logNulls = false);

        /// <summary>
        /// A bare null argument fits the int?, long?, string and IQuery overloads alike, so the
        /// call is ambiguous and fails to compile; cast null to the intended type.
        /// </summary>
        Task<DefaultResponse<T>> GetAsync(int? entityId, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool logNulls = false);

        Task<DefaultResponse<T>> GetAsync(long? entityId, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool logNulls = false);

        /// <summary>
        /// Unlike the int? and long? overloads, this one also takes silent, placed after logNulls;
        /// to set silent alone, pass it by name.
        /// </summary>
        Task<DefaultResponse<T>> GetAsync(string entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool logNulls = false, bool silent = false);

        /// <summary>
        /// Returns a Stream; acceptNoContent, false by default, appears only on this call.
        /// </summary>
        Task<DefaultResponse<Stream>> GetStreamAsync(IQuery query, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false, bool logNulls = false, bool acceptNoContent = false);

        Task<DefaultResponse<T>> PostOAsync(object entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false, IQuery query = null);

        /// <summary>
        /// allowCreated, false by default, appears only on the two PostAsync overloads that take an
        /// entity.
        /// </summary>
        Task<DefaultResponse<T>> PostAsync(T entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false, IQuery query = null, bool allowCreated= false);

        /// <summary>
        /// In both posts with two type arguments, TResult appears only in the return type, so C#
        /// cannot infer it and callers must write both type arguments.
        /// </summary>
        Task<DefaultResponse<TResult>> PostOAsync<TResult, TEntity>(object entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false, IQuery query = null);

        Task<DefaultResponse<TResult>> PostAsync<TResult, TEntity>(TEntity entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false, IQuery query = null, bool allowCreated = false);

        Task<DefaultResponse<T>> PostAsync(IQuery query, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false);

        Task<DefaultResponse<T>> PutOAsync(object entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false);

        Task<DefaultResponse<T>> PutAsync(T entity, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false);

        Task<DefaultResponse<T>> PutAsync(IQuery query, bool cancelPreviousRequests = false,
            ICommand retryCommand = null, bool silent = false);

        void CancelAllRequests();
    }
}
