/*
 * Tells listeners to refresh, change, save or update the attachments of the item with TargetId.
 */
using System;
using System.Collections.Generic;

namespace RalvaRio.Util.Models
{
    public class AttachmentsMessage
    {
        public enum CommandTypes
        {
            Refresh,
            AttachmentsChanged,
            Response,
            Save,
            Update
        }

        /// <summary>
        /// Gives "AttachmentsMessage" as the subscription key.
        /// </summary>
        public const string MessageName = nameof(AttachmentsMessage);

        public Guid TargetId { get; set; }
        public CommandTypes Command { get; set; }
        public List<Attachment> Attachments { get; set; }
        /// <summary>
        /// The constructor leaves this unset, so it starts false.
        /// </summary>
        public bool HasChanges { get; set; }

        public AttachmentsMessage(Guid targetId, CommandTypes command, List<Attachment> attachments)
        {
            TargetId = targetId;
            Command = command;
            Attachments = attachments;
        }
    }
}
