// Stand-in for the AndroidX libraries as the platform code (002, 005) calls them: AppCompat and Fragment
// activities, Core's compat helpers (permissions, notifications, the main executor, the file provider),
// Preference, Biometric, RecyclerView and Browser's Custom Tabs. No device exists here: the device's user
// grants each permission asked for, a fingerprint sensor is present (its prompt is a dialog), no Custom Tabs
// browser is, and the preferences start empty. Play services and Firebase messaging are present as these stand-ins.
using System;
using System.Linq;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Java.Lang;
using Java.Util.Concurrent;

namespace AndroidX.Fragment.App
{
	public class FragmentActivity : Activity
	{
	}
}

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
	}
}

namespace AndroidX.Core.App
{
	public partial class ActivityCompat
	{
		// The permissions this device's user has granted.
		internal static readonly HashSet<string> Granted = new HashSet<string>();

		// The device's user grants what is asked; the activity then gets the answer.
		public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
		{
			var results = new Permission[permissions.Length];
			lock (Granted)
			{
				for (var index = 0; index < permissions.Length; index++)
				{
					Granted.Add(permissions[index]);
					results[index] = Permission.Granted;
				}
			}
			// The answer comes synchronously, before RequestPermissions returns, with no dialog;
			// on Android the user is asked and OnRequestPermissionsResult arrives later.
			activity.OnRequestPermissionsResult(requestCode, permissions, results);
		}
	}

	public class NotificationManagerCompat : Java.Lang.Object
	{
		NotificationManagerCompat() { }
		public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
		public bool AreNotificationsEnabled() => true;
		public NotificationChannel GetNotificationChannel(string channelId)
			=> ((NotificationManager)Application.Context.GetSystemService(Context.NotificationService)).Channels.TryGetValue(channelId ?? string.Empty, out var channel) ? channel : null;
	}
}

namespace AndroidX.Core.Content
{
	public class ContextCompat : Java.Lang.Object
	{
		/// <summary>
		/// Only permissions requested earlier in this process count as granted; on Android, normal
		/// permissions from the manifest, such as INTERNET, are granted at install and report
		/// Granted without any request.
		/// </summary>
		public static Permission CheckSelfPermission(Context context, string permission)
		{
			lock (AndroidX.Core.App.ActivityCompat.Granted)
				return AndroidX.Core.App.ActivityCompat.Granted.Contains(permission) ? Permission.Granted : Permission.Denied;
		}

		public static IExecutor GetMainExecutor(Context context) => new MainExecutor();

		// Runs what it is given on the calling thread, the app's main thread here.
		sealed class MainExecutor : Java.Lang.Object, IExecutor
		{
			/// <summary>
			/// The command runs synchronously on the calling thread; Android's main executor posts
			/// it to the main thread's queue and returns.
			/// </summary>
			public void Execute(IRunnable command) { command.Run(); }
		}
	}

	public class FileProvider : Java.Lang.Object
	{
		// The provider serves the device's files, each under its own path.
		public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) => Android.Net.Uri.Parse("content://" + authority + file.AbsolutePath);
	}
}

namespace AndroidX.Preference
{
	public static class PreferenceManager
	{
		static readonly SharedPreferences defaults = new SharedPreferences();

		public static ISharedPreferences GetDefaultSharedPreferences(Context context) => defaults;

		sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
		{
			readonly Dictionary<string, object> values = new Dictionary<string, object>();
			public string GetString(string key, string defValue) { lock (values) return values.TryGetValue(key, out var value) ? (string)value : defValue; }
			public bool GetBoolean(string key, bool defValue) { lock (values) return values.TryGetValue(key, out var value) ? (bool)value : defValue; }
		}
	}
}

namespace AndroidX.Biometric
{
	public class BiometricManager : Java.Lang.Object
	{
		public const int BiometricSuccess = 0;
		public const int BiometricErrorNoHardware = 12;

		BiometricManager() { }
		public static BiometricManager From(Context context) => new BiometricManager();
		// This device has a fingerprint sensor, with a fingerprint enrolled.
		public int CanAuthenticate() => BiometricSuccess;
	}

	public class BiometricPrompt : Java.Lang.Object
	{
		public const int ErrorHwNotPresent = 12;
		public const int ErrorUserCanceled = 10;
		public const int ErrorNegativeButton = 13;
		public const int ErrorCanceled = 5;
		public const int ErrorTimeout = 3;

		readonly AuthenticationCallback callback;
		readonly Context context;

		public BiometricPrompt(AndroidX.Fragment.App.FragmentActivity fragmentActivity, IExecutor executor, AuthenticationCallback callback) { this.callback = callback; context = fragmentActivity; }

		// The prompt is a dialog: the finger on the sensor ("Fingerprint") authenticates, the negative button cancels.
		public void Authenticate(PromptInfo info)
		{
			new Android.App.AlertDialog.Builder(context).SetTitle(info.Title)
				.SetMessage(string.Join("\n", new[] { info.Subtitle, info.Description }.Where(text => !string.IsNullOrEmpty(text))))
				.SetPositiveButton("Fingerprint", (sender, args) => callback.OnAuthenticationSucceeded(new AuthenticationResult()))
				.SetNegativeButton(info.NegativeButtonText, (sender, args) => callback.OnAuthenticationError(ErrorNegativeButton, new Java.Lang.String(info.NegativeButtonText)))
				.Show();
		}

		public abstract class AuthenticationCallback : Java.Lang.Object
		{
			public virtual void OnAuthenticationSucceeded(AuthenticationResult result) { }
			public virtual void OnAuthenticationError(int errorCode, ICharSequence errString) { }
			public virtual void OnAuthenticationFailed() { }
		}

		public class AuthenticationResult : Java.Lang.Object
		{
		}

		public class PromptInfo : Java.Lang.Object
		{
			public string Title { get; private set; }
			public string Subtitle { get; private set; }
			public string Description { get; private set; }
			public string NegativeButtonText { get; private set; }

			public class Builder : Java.Lang.Object
			{
				readonly PromptInfo info = new PromptInfo();
				public Builder SetTitle(string title) { info.Title = title; return this; }
				public Builder SetSubtitle(string subtitle) { info.Subtitle = subtitle; return this; }
				public Builder SetDescription(string description) { info.Description = description; return this; }
				public Builder SetNegativeButtonText(string text) { info.NegativeButtonText = text; return this; }
				public PromptInfo Build() => info;
			}
		}
	}
}

namespace AndroidX.RecyclerView.Widget
{
	public class RecyclerView : ViewGroup
	{
		public RecyclerView(Context context) : base(context) { }

		// The ItemTouchHelper attached to the list: it takes the finger's touches on the list's rows.
		public ItemTouchHelper ItemTouchHelper { get; internal set; }

		public abstract class ViewHolder : Java.Lang.Object
		{
			protected ViewHolder(View itemView) { ItemView = itemView; }
			public View ItemView { get; }
			public int AdapterPosition { get; set; } = -1;
		}
	}

	public class ItemTouchHelper : Java.Lang.Object
	{
		public const int Up = 1;
		public const int Down = 2;
		public const int Left = 4;
		public const int Right = 8;
		public const int Start = 16;
		public const int End = 32;
		public const int ActionStateIdle = 0;
		public const int ActionStateSwipe = 1;
		public const int ActionStateDrag = 2;

		public ItemTouchHelper(Callback callback) { TouchCallback = callback; }

		public Callback TouchCallback { get; }
		public RecyclerView RecyclerView { get; private set; }

		public void AttachToRecyclerView(RecyclerView recyclerView)
		{
			RecyclerView = recyclerView;
			recyclerView.ItemTouchHelper = this;
		}

		public abstract class Callback : Java.Lang.Object
		{
			/// <summary>
			/// Only the swipe and drag bytes are set; AndroidX also puts swipe|drag in the lowest
			/// byte for the idle state. With drag Up|Down (3) and swipe Left (4) this gives
			/// 4&lt;&lt;8 | 3&lt;&lt;16 = 197632, where AndroidX gives 197639.
			/// </summary>
			public static int MakeMovementFlags(int dragFlags, int swipeFlags) => swipeFlags << 8 | dragFlags << 16;
			public abstract int GetMovementFlags(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder);
			public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);
			public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);
			public virtual void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState) { }
			public virtual void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) { }
		}
	}
}

namespace AndroidX.Browser.CustomTabs
{
	public delegate void CustomTabsServiceConnectedDelegate(ComponentName name, CustomTabsClient client);

	public class CustomTabsClient : Java.Lang.Object
	{
	}

	public class CustomTabsSession : Java.Lang.Object
	{
	}

	// Binds to the device's Custom Tabs browser; this device has none, so binding fails.
	public class CustomTabsActivityManager : Java.Lang.Object
	{
		CustomTabsActivityManager() { }

		public event CustomTabsServiceConnectedDelegate CustomTabsServiceConnected;

		public CustomTabsClient Client { get; private set; }
		public CustomTabsSession Session { get; private set; }

		public static CustomTabsActivityManager From(Activity parentActivity, string servicePackageName) => new CustomTabsActivityManager();
		public bool BindService(string servicePackageName) => false;
	}

	public class CustomTabsIntent : Java.Lang.Object
	{
		CustomTabsIntent(Intent intent) { Intent = intent; }

		public Intent Intent { get; }

		// No browser exists to open the page in.
		public void LaunchUrl(Context context, Android.Net.Uri url) { Intent.SetData(url); context.StartActivity(Intent); }

		public class Builder : Java.Lang.Object
		{
			bool showTitle;
			public Builder(CustomTabsSession session) { }
			public Builder SetShowTitle(bool showTitle) { this.showTitle = showTitle; return this; }
			/// <summary>
			/// The title setting and the session are not put into the intent, unlike AndroidX,
			/// which adds them as extras.
			/// </summary>
			public CustomTabsIntent Build() => new CustomTabsIntent(new Intent(Intent.ActionView));
		}
	}

	public static class CustomTabsHelper
	{
		public static void AddKeepAliveExtra(Context context, Intent intent) { intent.PutExtra("android.support.customtabs.extra.KEEP_ALIVE", true); }
	}
}

namespace Android.Gms.Common
{
	public class ConnectionResult : Java.Lang.Object
	{
		public const int Success = 0;
		public const int ServiceMissing = 1;
	}

	// Google Play services, present on this device as this stand-in.
	public class GoogleApiAvailability : Java.Lang.Object
	{
		GoogleApiAvailability() { }
		public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
		public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
		/// <summary>
		/// Always false here; Play services reports true for resolvable codes such as
		/// ServiceMissing.
		/// </summary>
		public bool IsUserResolvableError(int errorCode) => false;
		/// <summary>
		/// Codes other than 1 come out as UNKNOWN_ERROR_CODE(n), so Success (0) gives
		/// UNKNOWN_ERROR_CODE(0) where Play services gives SUCCESS.
		/// </summary>
		public string GetErrorString(int errorCode) => errorCode == ConnectionResult.ServiceMissing ? "SERVICE_MISSING" : "UNKNOWN_ERROR_CODE(" + errorCode + ")";
	}
}

namespace Firebase.Messaging
{
	public class RemoteMessage : Java.Lang.Object
	{
		public RemoteMessage(IDictionary<string, string> data) { Data = data; }
		public IDictionary<string, string> Data { get; }
	}

	public abstract class FirebaseMessagingService : Service
	{
		public virtual void OnNewToken(string token) { }
		public virtual void OnMessageReceived(RemoteMessage message) { }
	}
}
