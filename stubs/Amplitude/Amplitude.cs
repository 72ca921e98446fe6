// Stand-in for the Amplitude Android SDK (Com.Amplitude.Api): the analytics client. No Amplitude server is
// reached: the client keeps its session, user and the events it is given in memory.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Org.Json;

namespace Com.Amplitude.Api
{
	public static class Amplitude
	{
		public static AmplitudeClient Instance { get; } = new AmplitudeClient();
	}

	public class AmplitudeClient : Java.Lang.Object
	{
		long minTimeBetweenSessionsMillis = 300000;

		public string ApiKey { get; private set; }
		public long SessionId { get; private set; } = -1;
		public string UserId { get; private set; }
		public JSONObject UserProperties { get; private set; }
		public List<(string EventType, JSONObject EventProperties)> Events { get; } = new List<(string, JSONObject)>();

		public AmplitudeClient SetMinTimeBetweenSessionsMillis(long minTimeBetweenSessionsMillis) { this.minTimeBetweenSessionsMillis = minTimeBetweenSessionsMillis; return this; }

		// A session starts when the client is initialised with the app's key.
		public AmplitudeClient Initialize(Context context, string apiKey)
		{
			ApiKey = apiKey;
			SessionId = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			return this;
		}

		public AmplitudeClient EnableForegroundTracking(Application application) => this;
		public AmplitudeClient SetUserId(string userId) { UserId = userId; return this; }
		public void SetUserProperties(JSONObject userProperties) { UserProperties = userProperties; }
		public void LogEvent(string eventType, JSONObject eventProperties) { if (ApiKey != null) Events.Add((eventType, eventProperties)); }
	}
}
