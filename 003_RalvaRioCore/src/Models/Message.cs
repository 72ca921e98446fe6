using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// One message of the quote chat, incoming or sent by the user.
    /// </summary>
    public class Message
    {
        public string Text { get; set; }
        public DateTime MessageDateTime { get; set; }
        public bool IsIncoming { get; set; }
        public UserPhoto Photo { get; set; }
    }
}
