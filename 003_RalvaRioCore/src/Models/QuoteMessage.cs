/*
 * Holds one chat message within a quote negotiation: the sender, an optional recipient, the text,
 * the entry time and a user photo.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class QuoteMessage
    {
        public int Id { get; set; }
        /// <summary>
        /// Id and id are separate properties with separate values, and nothing here keeps them in
        /// sync.
        /// </summary>
        public int id { get; set; }
        public int CompanyId { get; set; }
        public int QuoteNegotiationId { get; set; }
        public int? RecipientId { get; set; }
        public string RecipientName { get; set; }
        public int SenderId { get; set; }
        public string SenderName { get; set; }
        public string Message { get; set; }
        public DateTime EntryDate { get; set; }
        public UserPhoto userPhoto { get; set; }
        public bool IsUserEntered { get; set; }
    }
}
