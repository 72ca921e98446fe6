// Stand-in for the Amplitude Android SDK (Com.Amplitude.Api): the analytics client. No Amplitude server is
// reached: the client keeps its session, user and the events it is given in memory, and, as the SDK's
// local event store does before uploading, in the device's storage (android-device/amplitude-events,
// one line each).
using System;
using System.Collections.Generic;
using System.IO;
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
		static readonly string eventFile = Path.Combine(Path.GetTempPath(), "android-device", "amplitude-events");

		public void LogEvent(string eventType, JSONObject eventProperties)
		{
			if (ApiKey == null) return;
			lock (Events)
			{
				Events.Add((eventType, eventProperties));
				Directory.CreateDirectory(Path.GetDirectoryName(eventFile));
				File.AppendAllText(eventFile, $"{eventType} user={UserId} session={SessionId}\n");
			}
		}
	}
}
