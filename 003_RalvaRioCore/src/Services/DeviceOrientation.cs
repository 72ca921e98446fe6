/*
 * Passes shared-code requests to read, set or reset the device orientation on to the platform's
 * IDeviceOrientation implementation, found through Xamarin.Forms DependencyService.
 */
using RalvaRio.Util.Models;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;

namespace RalvaRio.Core.Services
{
    public class DeviceOrientation
    {
        public DeviceOrientation()
        {
        }

        public DeviceOrientations GetDeviceOrientations()
        {
            // NewInstance builds a fresh implementation on every call, so no state carries over
            // between these methods through the fetched object.
            return DependencyService.Get<IDeviceOrientation>(DependencyFetchTarget.NewInstance).GetDeviceOrientation();
        }

        public void SetDeviceOrientation(DeviceOrientations orientations)
        {
            DependencyService.Get<IDeviceOrientation>(DependencyFetchTarget.NewInstance).SetDeviceOrientation(orientations);
        }

        public void ResetDeviceOrientation()
        {
            DependencyService.Get<IDeviceOrientation>(DependencyFetchTarget.NewInstance).ResetDeviceOrientation();
        }
    }
}
