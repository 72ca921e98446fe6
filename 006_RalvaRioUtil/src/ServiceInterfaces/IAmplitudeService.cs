/*
 * Analytics client contract that initializes, logs typed events, resets the user, and exposes the
 * session id and device support.
 */
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IAmplitudeService
    {
        long SessionId { get; }
        bool IsDeviceSupported { get; }

        void Initialize();
        void LogEvent<T>(T eventInfo) where T : CustomEventLoggingInfo;
        void ResetUser();
    }
}
