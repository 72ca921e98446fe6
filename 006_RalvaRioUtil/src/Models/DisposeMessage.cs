/*
 * Announces that the object with ObjectId should be disposed, under the name "DisposeMessage".
 */
using System;

namespace RalvaRio.Util.Models
{
    public class DisposeMessage
    {
        public const string MessageName = nameof(DisposeMessage);
        
        public Guid ObjectId { get; set; }

        public DisposeMessage(Guid objectId)
        {
            ObjectId = objectId;
        }
    }
}
