/*
 * Holds the data of one account recovery exchange as JSON properties; Pin is left out of JSON in
 * both directions.
 */
using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    public class AccountRecoveryChallenge
    {
        public string pinSentTo { get; set; }

        public string token { get; set; }
        public string questionText { get; set; }
        public string answer { get; set; }
        public string skipQuestion { get; set; }

        /// <summary>
        /// Nullable, so a missing JSON value reads as null rather than false.
        /// </summary>
        public bool? canSkipQuestion { get; set; }

        public bool? success { get; set; }

        public string failureReason { get; set; }

        public string changePasswordRecoveryToken { get; set; }


        [JsonIgnore]
        public string Pin { get; set; }
    }
}
