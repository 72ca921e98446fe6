/*
 * Holds a password change request and its result.
 */
using System.Collections.Generic;

namespace RalvaRio.Util.Models
{
    public class ChangePasswordModel
    {
        public string OriginalPassword { get; set; }
        public string NewPassword { get; set; }
        /// <summary>
        /// Nullable, so a result can be absent as well as true or false.
        /// </summary>
        public bool? Success { get; set; }
        public List<string> FailureReasons { get; set; }
    }
}
