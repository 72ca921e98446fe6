/*
 * Generic response holding a single result, an array of results, a count and success.
 */
namespace RalvaRio.Util.Models
{
    public class DefaultResponse<T> : BaseResponse
    {
        public int? Count { get; set; }
        public T Result { get; set; }
        public T[] Results { get; set; }
        public bool Success { get; set; }

        /// <summary>
        /// Explicitly sets the values the fields already start with.
        /// </summary>
        public DefaultResponse()
        {
            Count = null;
            Result = default(T);
        }

     }
}
