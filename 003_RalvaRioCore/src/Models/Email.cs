/*
 * Email record that Json.NET reads and writes by property name. Two JsonIgnore properties hold
 * app-only state that never goes to or comes from the server.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalvaRio.Util.Models;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// An e-mail message (EmailMessages endpoint): received in the inbox, or composed to a customer,
    /// possibly completing an activity.
    /// </summary>
    public class Email
    {
        /// <summary>
        /// Written to JSON as the lowercase "id", as declared. Json.NET matches names
        /// case-insensitively when reading.
        /// </summary>
        public long? id { get; set; }
        public int CompanyId { get; set; }
        public int ChildCompanyId { get; set; }
        public int EmployeeId { get; set; }
        public int? PersonId { get; set; }
        public int? OpportunityId { get; set; }
        public long? ActivityId { get; set; }
        public int? TemplateId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Cc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime? DateReceived { get; set; }
        public string MessageType { get; set; }
        public bool IsProcessed { get; set; }
        public bool IsVideoEmail { get; set; }
        public List<string> VideoUrls { get; set; }
        public List<Attachment> Attachments { get; set; }

        /// <summary>
        /// Never set by deserialization, so an e-mail read from the server starts with false.
        /// </summary>
        [JsonIgnore]
        public bool NeedsParsing { get; set; }

        [JsonIgnore]
        public Activity ActivityToComplete { get; set; }

        /// <summary>
        /// Email implements no IDisposable, so a using statement cannot call this. It only drops
        /// the references, and the object stays usable with null lists and activity afterwards.
        /// </summary>
        public void Dispose()
        {
            Attachments = null;
            VideoUrls = null;
            ActivityToComplete = null;
        }
    }
}
