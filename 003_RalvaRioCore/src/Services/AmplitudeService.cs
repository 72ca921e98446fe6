/*
 * Decides, per analytics session, whether a custom event may be logged. Subclasses supply the
 * session id, device support and the actual sending. CanLogEvent runs ConfigureEventForSession,
 * which calls ConfigureSession so that the in-memory Sessions map holds a list for the current
 * SessionId, loading the map from persistence when that entry is missing. Each new UniqueId is
 * recorded there and the whole map is saved, so repeats are still recognized after a restart
 * within the same session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Akavache;
using RalvaRio.Util.Extensions;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.Connectivity;
using Xamarin.Essentials;

namespace RalvaRio.Core.Services
{
	/// <summary>
	/// Amplitude service.
	/// </summary>
	public abstract class AmplitudeService : IAmplitudeService
	{
		#region fields
		
		protected static TimeSpan SessionTimeoutInterval = TimeSpan.FromMinutes(30);
		
		private const string SESSION_DATA_KEY = "AMPLITUDE_SESSION_DATA";
		private const int MAX_SESSION_KEYS = 1000;
		private const string BRIRETEC_USERID_PREFIX = "BRIRETEC_CRM_";
	
		#endregion	


	    #region properties

		public abstract long SessionId { get; }
		
		public abstract bool IsDeviceSupported { get; }

		protected IAppService AppService { get; private set; }

	    protected IClientService ClientService { get; private set; }

	    protected IPersistenceService PersistenceService { get; private set; }
	    
	    /// <summary>
	    /// Keys are session ids; values are the UniqueIds already logged in that session.
	    /// </summary>
	    protected Dictionary<long, List<string>> Sessions = new Dictionary<long, List<string>>();

        #endregion


		#region constructors
		
        /// <summary>
        /// Initializes a new instance of the <see cref="AmplitudeService"/> class.
        /// </summary>
        /// <param name="appService">App service.</param>
        /// <param name="clientService">Client service.</param>
        /// <param name="persistenceService">Persistence service.</param>
	    public AmplitudeService (IAppService appService, IClientService clientService, IPersistenceService persistenceService)
	    {
	        AppService = appService;
	        ClientService = clientService;
	        PersistenceService = persistenceService;
	    }
	
		#endregion


		#region methods
		
		public virtual void Initialize ()
		{
			
		}
		
		public virtual void LogEvent<T>(T eventInfo) where T : CustomEventLoggingInfo
		{
			
		}
		
		public virtual void ResetUser()
		{
			
		}

        protected string FormatUserId(string userId)
        {
            // For example, a userId of "42" becomes "BRIRETEC_CRM_42".
            return $"{BRIRETEC_USERID_PREFIX}{userId}";
        }

        protected bool CanLogEvent(CustomEventLoggingInfo eventInfo)
        {
            // Runs first so that IsFirstInSession is current. An event with no UniqueId keeps
            // whatever IsFirstInSession value it already had.
            ConfigureEventForSession(eventInfo);

            if (eventInfo.AllowMultiplePerSession)
            {
                return true;
            }

            if (eventInfo.IsFirstInSession == true)
            {
                return true;
            }

            return false;
        }

        protected void ConfigureEventForSession(CustomEventLoggingInfo eventInfo)
        {
            if (string.IsNullOrEmpty(eventInfo.UniqueId))
            {
                return;
            }

            ConfigureSession();

            // Matching ignores case, so "Login" and "login" count as one event. The first call
            // with "Login" gives true and records it, and a second call in the same session gives
            // false.
            eventInfo.IsFirstInSession = !Sessions[SessionId].Contains(eventInfo.UniqueId, StringComparer.OrdinalIgnoreCase);

            if (eventInfo.IsFirstInSession == true)
            {
                Sessions[SessionId].Add(eventInfo.UniqueId);
                PersistenceService.Save(SESSION_DATA_KEY, Sessions);
            }
        }

        private void ConfigureSession()
        {
            // Entries for any other session id are passed to RemoveRange, so ids from an earlier
            // session no longer block events once a new session starts.
            Sessions.RemoveRange(Sessions.Where(kvp => kvp.Key != SessionId).ToDictionary(kvp => kvp.Key, kvp => kvp.Value));

            if (Sessions.Keys.Contains(SessionId))
            {
                // Once 1000 ids are stored the list is emptied, after which events already logged
                // in this session count as first again.
                if (Sessions[SessionId].Count >= MAX_SESSION_KEYS)
                {
                    Sessions[SessionId].Clear();
                }

                return;
            }

            // Reached when the current session has no in-memory entry, for example after a
            // restart. A stored map may still hold older sessions until the next call prunes them.
            Sessions = PersistenceService.Retrieve<Dictionary<long, List<string>>>(SESSION_DATA_KEY) ?? new Dictionary<long, List<string>>();

            if (!Sessions.Keys.Contains(SessionId))
            {
                Sessions.Add(SessionId, new List<string>());
            }
        }

        #endregion
    }
}
