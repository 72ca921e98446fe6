/*
 * Static accessors fetch app services from the FreshMvvm FreshIOC container, resolving again on
 * every property read rather than caching. The device orientation accessor goes to Xamarin.Forms
 * DependencyService instead. CanResolveService tests whether a type is available by attempting a
 * resolve and catching any failure.
 */
using System;
using RalvaRio.Util.ServiceInterfaces;

using FreshMvvm;
using Xamarin.Forms;

namespace RalvaRio.Util.Helpers
{
    public static class ServiceHelper
    {
        /// <summary>
        /// Each property calls GetService on every read, so the service must be registered before
        /// its first use. Whether callers share one instance depends on how it was registered.
        /// </summary>
        public static ILoggingService LoggingService => GetService<ILoggingService>();
        public static IAmplitudeService AmplitudeService => GetService<IAmplitudeService>();
        public static IClientService ClientService => GetService<IClientService>();
        public static INavigationService NavigationService => GetService<INavigationService>();
        public static IPermissionService PermissionService => GetService<IPermissionService>();
        public static IPersistenceService PersistenceService => GetService<IPersistenceService>();
        public static IAppService AppService => GetService<IAppService>();
        public static ISecurityService SecurityService => GetService<ISecurityService>();
        public static IPushNotificationService PushNotificationService => GetService<IPushNotificationService>();
        public static IFileService FileService => GetService<IFileService>();
        public static IMediaService MediaService => GetService<IMediaService>();
        /// <summary>
        /// Resolved through DependencyService rather than FreshIOC, so it needs a platform-side
        /// registration.
        /// </summary>
        public static IDeviceOrientation DeviceOrientation => GetDependencyService<IDeviceOrientation>();

        public static bool CanResolveService<T>() where T : class
        {
            try
            {
                // The result is discarded. Any exception thrown during resolution, whatever its
                // cause, makes the method return false.
                GetService<T>();
                return true;
            }
            catch (Exception )
            {
                return false;
            }
        }
        
        public static T GetService<T>() where T : class
        {
            return FreshIOC.Container.Resolve<T>();
        }
        //gets the platform specific implementation of a service.
        public static T GetDependencyService<T>() where T: class
        {
            return DependencyService.Get<T>();
        }

    }
}
