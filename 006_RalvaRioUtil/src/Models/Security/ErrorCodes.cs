/*
 * Security error kinds; InvalidKey is an alias for KeyInvalidated.
 */
namespace RalvaRio.Util.Models.Security
{
    public enum ErrorCodes
    {
        Exception, KeyInvalidated, UserNotAuthorized,
        InvalidKey = KeyInvalidated,
        LoginFailedNoResult
    }
}
