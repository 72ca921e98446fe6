/*
 * Answers whether the device has a network connection and whether the API host answers a probe,
 * using the connectivity plugin's shared instance. IsConnected only reads the plugin's link state.
 * IsNetworkReachable first checks that state, then probes the host and port taken from the base
 * URL. Failures are logged and reported as false, so callers get a plain boolean and never an
 * exception.
 */
using System;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Xamarin.Forms;
using System.Net.Http;
using RalvaRio.Util;
using RalvaRio.Util.Helpers;
using static RalvaRio.Util.Helpers.Constants;

using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Models.Logging;

namespace RalvaRio.Core.Services
{
    public class NetworkService : BaseService, INetworkService
    {
        /// <summary>
        /// Only the Host and Port of this URL are used here. The path segment plays no part in the
        /// probe.
        /// </summary>
        private static readonly string originalBaseUrl = "https://mobile.example/alnovia/api/";

        private IClientService clientService
        {
            get { return ServiceHelper.ClientService; }
        }

        /// <summary>
        /// This reflects only whether the device reports a connection. It does not show that any
        /// server can be reached.
        /// </summary>
        public bool IsConnected =>
            CrossConnectivity.Current.IsConnected;

        public NetworkService(ILoggingService logger)
            : base(logger)
        {
        }

        public async Task<bool> IsNetworkReachable()
        {
            // Starts as false so that the catch path falls through and returns not reachable.
            var reachable = false;

            try
            {
                var connectivity = Plugin.Connectivity.CrossConnectivity.Current;
                
                // A device with no connection returns false at once and skips the remote probe,
                // which would otherwise wait up to its timeout.
                if (connectivity.IsConnected == false)
                {
                    return false;
                }

                // Probes the API host on its URL's port with a 5000 ms timeout; any exception is logged
                // and reported as not reachable.
                var apiUri = new Uri(originalBaseUrl);
                reachable = await connectivity.IsRemoteReachable(apiUri.Host, apiUri.Port, 5000);
            }
            catch (Exception ex)
            {
                // The exception is logged here instead of being rethrown. Execution then continues
                // to return the default false.
                LogException(new ExceptionLoggingInfo(ex, Logger.CallerFullName(GetType(), "IsNetworkReachable"), Constants.Logging.ExceptionMessages.RemoteDataServiceException, true));
            }

            return reachable;
        }
    }
}
