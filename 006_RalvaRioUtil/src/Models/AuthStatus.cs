/*
 * Outcomes of an authentication check; members 0 to 7 carry fixed numbers, and Valid, InvalidUser,
 * AccountLocked and Expired are aliases that share those values.
 */
namespace RalvaRio.Util.Models
{
    public enum AuthStatus
    {
        Authorized = 0,
        NoSessionFound = 1,
        UserNotFound = 2,
        UserInactive = 3,
        UserLocked = 4,
        PasswordExpired = 5,
        DealershipDoesNotHaveProduct = 6,
        RestrictedIP = 7,
        Valid = Authorized,
        InvalidUser = UserNotFound,
        AccountLocked = UserLocked,
        Expired = PasswordExpired,
        Unknown,
        InvalidPassword,
        InvalidEndpoint,
        Unmanaged
    }
}
