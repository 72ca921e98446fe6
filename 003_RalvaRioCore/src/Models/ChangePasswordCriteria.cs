/*
 * Carries the password rules: a minimum length, a maximum length, and a list of complexity
 * requirements as strings.
 */
#region NameSpace/Usings

using System.Collections.Generic;

#endregion


namespace RalvaRio.Core.Models
{
    #region Classes
    public class ChangePasswordCriteria
    {
        public int MinimumPasswordLength { get; set; }
        public int MaximumPasswordLength { get; set; }
        public List<string> PasswordComplexities { get; set; }
    }
    #endregion
}
