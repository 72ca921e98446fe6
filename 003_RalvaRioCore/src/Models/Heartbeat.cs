/*
 * Carries the server's answer on whether the session is still authenticated.
 */
namespace RalvaRio.Core.Models
{
    public class Heartbeat
    {
        public bool IsAuthenticated { get; set; }
    }
}
