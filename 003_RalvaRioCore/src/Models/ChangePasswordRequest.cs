/*
 * Carries a password change request, with the original and new passwords or a recovery token,
 * together with the result fields: a nullable success flag, a failure reason and a token.
 */
#region NameSpace/Usings


#endregion


namespace RalvaRio.Core.Models
{
    #region Classes
    public class ChangePasswordRequest
    {
        public string OriginalPassword { get; set; }
        public string NewPassword { get; set; }
        public string RecoveryToken { get; set; }
        public bool? success { get; set; }
        public string failureReason { get; set; }
        public string changePasswordRecoveryToken { get; set; }
    }
    #endregion
}
