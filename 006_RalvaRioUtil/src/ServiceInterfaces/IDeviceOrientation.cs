/*
 * Contract to read the device's orientation, force a given one, and reset it.
 */
using RalvaRio.Util.Models;

namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IDeviceOrientation
    {
        DeviceOrientations GetDeviceOrientation();
        void SetDeviceOrientation(DeviceOrientations orientation);
        void ResetDeviceOrientation();
    }
}
