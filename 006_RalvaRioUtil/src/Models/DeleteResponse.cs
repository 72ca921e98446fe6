/*
 * Delete outcome with response text and success.
 */
namespace RalvaRio.Util.Models
{
    public class DeleteResponse : BaseResponse
    {
        public string Response { get; set; }
        public bool Success { get; set; }

    }
}
