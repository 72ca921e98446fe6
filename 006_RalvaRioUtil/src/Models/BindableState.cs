/*
 * Gives bindable state lists for pickers, fetched once from the "States" endpoint and cached in a
 * static list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Queries;

namespace RalvaRio.Util.Models
{
    public class BindableState
    {
        public int? Id { get; set; }
        public string Name { get; set; }
        public string DisplayText => Name;
    }

    public class BindableStateList
    {
        /// <summary>
        /// Shared by all callers and filled only after the first successful fetch.
        /// </summary>
        private static List<BindableState> states = new List<BindableState>();

        public static async Task<List<BindableState>> GetStates(int? nullStateId = 0)
        {
            var retVal = new List<BindableState>();
            try
            {
                // The endpoint is called only while the cache is empty, so later calls reuse the
                // name-sorted list.
                if (states == null || !states.Any())
                {
                    var response = await Helpers.ServiceHelper.ClientService.AppEndpoint<BindableState>("States").GetAsync(new StateQuery());
                    if (response?.Success != true || response.Results == null)
                    {
                        // Thrown to reach the catch below. A failed fetch leaves the cache empty,
                        // so the next call tries again.
                        throw new Exception("There was an unknown exception while trying to retrieve the state list.");
                    }

                    states = response.Results.OrderBy(s => s.Name).ToList();
                }

                // Works on a copy so that the insert and remove below never change the cache.
                retVal = new List<BindableState>(states);
                if (nullStateId != null)
                {
                    if (!retVal.Any(s => s.Id == nullStateId))
                    {
                        // Adds a blank first row, so ids 1 and 2 with the default 0 give a blank
                        // row with id 0, then 1 and 2. It is skipped when that id already exists.
                        retVal.Insert(0, new BindableState { Id = nullStateId, Name = string.Empty });
                    }
                }
                else
                {
                    // A null argument instead removes ids of zero or below. Null ids compare false
                    // here and stay.
                    retVal.RemoveAll(s => s.Id <= 0);
                }

            }
            catch (Exception ex)
            {
                Util.Helpers.ServiceHelper.LoggingService.LogException(new Util.Models.Logging.ExceptionLoggingInfo(ex, Util.Helpers.ServiceHelper.LoggingService.CallerFullName(typeof(BindableStateList), "GetStates")));
            }

            // After any failure this is an empty list, and the error is logged.
            return retVal;
        }

    }
}
