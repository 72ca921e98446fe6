/*
 * Tells the location component to process a batch of position updates or to stop.
 */
using System.Collections.Generic;
using Plugin.Geolocator.Abstractions;

namespace RalvaRio.Util.Models
{
    public class GeolocatorMessage
    {
        public enum CommandTypes
        {
            ProcessUpdates,
            StopService,
            /// <summary>
            /// ServicePluginCommand shares its value with ProcessUpdates, and Stop and StopUpdate
            /// share theirs with StopService.
            /// </summary>
            ServicePluginCommand = ProcessUpdates,
            Stop = StopService,
            StopUpdate = StopService
        }

        public const string MessageName = nameof(GeolocatorMessage);

        public CommandTypes Command { get; set; }
        /// <summary>
        /// Nothing initializes this, so it is null unless set.
        /// </summary>
        public List<PositionEventArgs> PositionUpdates { get; set; }
    }

}
