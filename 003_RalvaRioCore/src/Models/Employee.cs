/*
 * Holds an employee's name, active flag and positions from JSON. It also provides a computed full
 * name and a Dispose that releases the position list.
 */
namespace RalvaRio.Core.Models
{
    using System.Collections.Generic;
    using RalvaRio.Util.Helpers;
    using Newtonsoft.Json;

    public class Employee
    {
        [JsonProperty]
        public int id { get; set; }

        [JsonProperty]
        public string FirstName { get; set; }

        [JsonProperty]
        public string LastName { get; set; }

        public string FullName
        {
            get
            {
                // The two names are joined with a single space. A null part becomes empty, so a
                // missing last name leaves a trailing space.
                return this.FirstName + " " + this.LastName;
            }
        }

        [JsonProperty]
        public bool IsActive { get; set; }

        public List<Position> Positions { get; set; }

        public int? SortOrder { get; private set; }

        /// <summary>
        /// This returns early when Positions is null, so calling it again after the first call does
        /// nothing. Otherwise it hands the list to ListHelper.Dispose and then clears the
        /// reference.
        /// </summary>
        public void Dispose()
        {
            if (this.Positions == null)
            {
                return;
            }

            ListHelper.Dispose(this.Positions);
            this.Positions = null;
        }
    }
}
