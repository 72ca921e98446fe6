/*
 * HTTP methods; each upper-case name is an alias with an identical value.
 */
namespace RalvaRio.Util.Models
{
    public enum HttpVerbs
    {
        Post,
        Get,
        Put,
        Delete,
        POST = Post,
        GET = Get,
        PUT = Put,
        DELETE = Delete
    }
}
