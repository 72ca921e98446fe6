// Stand-in for Plugin.Geolocator: the device's location fixes. No GPS exists here; the host feeds
// fixes through ReportPosition, which listeners get as PositionChanged.
using System;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Geolocator.Abstractions;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Accuracy { get; set; }
        public double Speed { get; set; }
    }

    public class PositionEventArgs : EventArgs
    {
        public PositionEventArgs(Position position) { Position = position; }
        public Position Position { get; }
    }

    public enum GeolocationError { PositionUnavailable, Unauthorized }

    public class PositionErrorEventArgs : EventArgs
    {
        public PositionErrorEventArgs(GeolocationError error) { Error = error; }
        public GeolocationError Error { get; }
    }

    public enum ActivityType { Other, AutomotiveNavigation, Fitness, OtherNavigation }

    public class ListenerSettings
    {
        public ActivityType ActivityType { get; set; }
        public bool AllowBackgroundUpdates { get; set; }
    }

    public interface IGeolocator
    {
        double DesiredAccuracy { get; set; }
        bool IsListening { get; }
        event EventHandler<PositionEventArgs> PositionChanged;
        event EventHandler<PositionErrorEventArgs> PositionError;
        Task<Position> GetPositionAsync(TimeSpan? timeout = null);
        Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null);
        Task<bool> StopListeningAsync();
    }
}

namespace Plugin.Geolocator
{
    public class GeolocatorImplementation : IGeolocator
    {
        TaskCompletionSource<Position> nextPosition = new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously);
        Position lastPosition;

        public double DesiredAccuracy { get; set; } = 100;
        public bool IsListening { get; private set; }
        public event EventHandler<PositionEventArgs> PositionChanged;
        public event EventHandler<PositionErrorEventArgs> PositionError;

        // A GetPositionAsync awaits the next fix, which only the device's GPS gives (the host's position command).
        public bool WaitsForFix { get; private set; }

        /// <summary>The last fix, or the next one reported within the timeout (TaskCanceledException after it).</summary>
        public async Task<Position> GetPositionAsync(TimeSpan? timeout = null)
        {
            if (lastPosition != null)
                return lastPosition;
            var waiting = nextPosition.Task;
            WaitsForFix = true;
            var fix = await Task.WhenAny(waiting, Task.Delay(timeout ?? Timeout.InfiniteTimeSpan));
            WaitsForFix = false;
            if (fix != waiting)
                throw new TaskCanceledException("No location fix within the timeout");
            return await waiting;
        }

        /// <summary>
        /// The minimum time, distance, heading and settings are ignored, so every reported fix
        /// raises PositionChanged while listening; the plugin filters updates by time and distance.
        /// </summary>
        public Task<bool> StartListeningAsync(TimeSpan minimumTime, double minimumDistance, bool includeHeading = false, ListenerSettings listenerSettings = null)
        {
            IsListening = true;
            return Task.FromResult(true);
        }

        public Task<bool> StopListeningAsync()
        {
            IsListening = false;
            return Task.FromResult(true);
        }

        /// <summary>A fix from the device's sensor.</summary>
        public void ReportPosition(Position position)
        {
            lastPosition = position;
            Interlocked.Exchange(ref nextPosition, new TaskCompletionSource<Position>(TaskCreationOptions.RunContinuationsAsynchronously)).TrySetResult(position);
            if (IsListening)
                PositionChanged?.Invoke(this, new PositionEventArgs(position));
        }

        /// <summary>A failure of the device's sensor.</summary>
        public void ReportError(GeolocationError error) => PositionError?.Invoke(this, new PositionErrorEventArgs(error));
    }

    public static class CrossGeolocator
    {
        public static IGeolocator Current { get; } = new GeolocatorImplementation();
    }
}
