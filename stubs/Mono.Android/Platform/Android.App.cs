// Stand-in for Mono.Android's Android.App as the platform code (002, 004, 005) calls it: the activity and
// service life cycle, the application object, dialogs, notifications and the manifest attributes. No device
// exists here: an activity runs in this process, a dialog is kept as the one on screen until it is answered,
// and a notification is kept by its manager.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

	public enum NotificationImportance { None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

	public enum NotificationBadgeIconType { None = 0, Small = 1, Large = 2 }

	[Flags]
	public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }

	[Flags]
	public enum PendingIntentFlags { OneShot = 0x40000000, NoCreate = 0x20000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000 }

	public enum Importance { Foreground = 100, Visible = 200, Service = 300, Cached = 400, Gone = 1000 }

	public enum StartCommandResult { NotSticky = 2, Sticky = 1, RedeliverIntent = 3 }

	[Flags]
	public enum StartCommandFlags { Redelivery = 1, Retry = 2 }

	public partial class Activity
	{
		Intent intent;

		public Activity() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

		public Intent Intent { get => intent ??= new Intent(Intent.ActionMain); set => intent = value; }
		public Window Window { get; } = new Window();
		public View CurrentFocus => null;
		public Application Application => Application.Current;
		public bool IsFinishing { get; private set; }
		public Result ResultCode { get; private set; } = Result.Canceled;
		public Intent ResultData { get; private set; }
		public int ContentViewResource { get; private set; }
		ScreenOrientation? requestedOrientation;
		// Starts as the orientation the activity's manifest entry asks for.
		public ScreenOrientation RequestedOrientation
		{
			get => requestedOrientation ?? ((ActivityAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ActivityAttribute)))?.ScreenOrientation ?? ScreenOrientation.Unspecified;
			set => requestedOrientation = value;
		}

		// The activity's screen: the views of its content layout, and those added in code.
		readonly List<View> contentViews = new List<View>();
		public IReadOnlyList<View> ContentViews => contentViews;

		// The activities that the app started over its launcher's, the one started last on top: it is on the screen
		// until it finishes, and then its result goes back to the activity that started it.
		static readonly List<Activity> started = new List<Activity>();
		public static Activity Showing => started.Count > 0 ? started[started.Count - 1] : null;
		Activity caller;
		int requestCode;

		// A started activity that finishes returns to its caller once the main thread is free, as on Android.
		public void Finish()
		{
			IsFinishing = true;
			if (started.Contains(this))
				Post(Return);
		}
		public void FinishAffinity() { IsFinishing = true; }
		// An intent that names one of the app's activities starts it over this one, as Android does: it is created with
		// the intent and goes through OnCreate, OnStart and OnResume while this one pauses and stops. A request for a file
		// (GET_CONTENT, PICK, or a chooser of one) shows the device's gallery as a dialog: the chosen file comes back as
		// the result's data, Cancel as a cancelled result. No other activity exists to start.
		public virtual void StartActivityForResult(Intent intent, int requestCode)
		{
			if (intent.Component?.Type is Type type && typeof(Activity).IsAssignableFrom(type))
			{
				Start(type, intent, requestCode);
				return;
			}
			var target = intent.Action == Intent.ActionChooser ? intent.Extras?.Get(Intent.ExtraIntent) as Intent ?? intent : intent;
			if (target.Action != Intent.ActionGetContent && target.Action != "android.intent.action.PICK")
				return;
			OtherApps.ChooseFromGallery(this, path => OnActivityResult(requestCode, path == null ? Result.Canceled : Result.Ok,
				path == null ? null : new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(path)))));
		}

		void Start(Type type, Intent intent, int code)
		{
			var activity = (Activity)Activator.CreateInstance(type);
			activity.Intent = intent;
			activity.caller = this;
			activity.requestCode = code;
			started.Add(activity);
			OnPause();
			activity.OnCreate(null);
			if (!activity.IsFinishing)
			{
				activity.OnStart();
				activity.OnResume();
			}
			OnStop();
		}

		// The finished activity pauses, its caller comes back with the result (before it resumes), and it is destroyed.
		void Return()
		{
			if (!started.Remove(this))
				return;
			OnPause();
			caller.OnRestart();
			caller.OnStart();
			caller.OnActivityResult(requestCode, ResultCode, ResultData);
			caller.OnResume();
			OnStop();
			OnDestroy();
		}

		static void Post(Action action)
		{
			if (SynchronizationContext.Current is SynchronizationContext mainThread)
				mainThread.Post(state => action(), null);
			else
				action();
		}

		// The layout is inflated as Android's LayoutInflater does: each element of its file becomes a view of the class
		// that it names (a plain name is one of android.widget's), made with this activity as context, with its android:id.
		public void SetContentView(int layoutResID)
		{
			ContentViewResource = layoutResID;
			contentViews.Add(Inflate(Resources.GetLayout(layoutResID)));
		}

		View Inflate(XElement element)
		{
			var javaName = element.Name.LocalName.Contains('.') ? element.Name.LocalName : "android.widget." + element.Name.LocalName;
			// The class's binding: its package's words capitalised make the namespace.
			var parts = javaName.Split('.');
			for (var index = 0; index < parts.Length - 1; index++)
				parts[index] = char.ToUpperInvariant(parts[index][0]) + parts[index].Substring(1);
			var type = AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(string.Join(".", parts))).FirstOrDefault(found => found != null)
				?? throw new Java.Lang.Exception("Binary XML file: Error inflating class " + javaName);
			var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(Android.Util.IAttributeSet) }) != null
				? Activator.CreateInstance(type, this, null) : Activator.CreateInstance(type, this));
			var id = (string)element.Attribute(XName.Get("id", "http://schemas.android.com/apk/res/android"));
			if (id != null)
				view.Id = (int)Android.Content.Res.Resources.Field("Id", field => field.Name == id.Substring(id.IndexOf('/') + 1)).GetValue(null);
			foreach (var child in element.Elements())
				((ViewGroup)view).AddView(Inflate(child));
			return view;
		}

		public void AddContentView(View view, ViewGroup.LayoutParams @params) { contentViews.Add(view); }
		public View FindViewById(int id) => contentViews.Select(view => Find(view, id)).FirstOrDefault(found => found != null);
		static View Find(View view, int id)
		{
			if (view.Id == id)
				return view;
			if (view is ViewGroup group)
				for (var index = 0; index < group.ChildCount; index++)
					if (Find(group.GetChildAt(index), id) is View found)
						return found;
			return null;
		}
		public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
		public void SetResult(Result resultCode) { SetResult(resultCode, null); }
		public void SetResult(Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }

		protected virtual void OnCreate(Bundle savedInstanceState) { }
		protected virtual void OnStart() { }
		protected virtual void OnResume() { }
		protected virtual void OnPause() { }
		protected virtual void OnStop() { }
		protected virtual void OnRestart() { }
		protected virtual void OnDestroy() { }
		protected virtual void OnNewIntent(Intent intent) { }
		protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
		public virtual void OnBackPressed() { Finish(); }
		public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }
		public virtual void OnTrimMemory([GeneratedEnum] TrimMemory level) { }
	}

	public partial class Application : ContextWrapper
	{
		static Application current;

		public Application() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { current ??= this; }
		protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { current ??= this; }

		// The process's application object: the one Android created at the start, or a plain one when none was.
		internal static Application Current => current ??= new Application();
		public static Context Context => Current;

		public virtual void OnCreate() { }
	}

	public partial class Service
	{
		protected Service() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

		public Notification ForegroundNotification { get; private set; }
		public bool IsStopped { get; private set; }

		public virtual void OnCreate() { }
		public virtual void OnDestroy() { }
		[return: GeneratedEnum]
		public virtual StartCommandResult OnStartCommand(Intent intent, [GeneratedEnum] StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
		public virtual IBinder OnBind(Intent intent) => null;
		public void StartForeground(int id, Notification notification) { ForegroundNotification = notification; }
		public void StopForeground(bool removeNotification) { if (removeNotification) ForegroundNotification = null; }
		public void StopSelf() { IsStopped = true; }
	}

	public partial class Dialog
	{
		// The dialogs on the device's screen, each until it is answered or dismissed; the one shown
		// last is on top, and answering it uncovers the one below.
		static readonly List<Dialog> shown = new List<Dialog>();
		public static Dialog Showing => shown.Count > 0 ? shown[shown.Count - 1] : null;

		protected Dialog() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

		public bool IsShowing => shown.Contains(this);
		public void Show() { shown.Remove(this); shown.Add(this); }
		public void Dismiss() { shown.Remove(this); }
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}

	public partial class AlertDialog
	{
		public const int ButtonPositive = -1;
		public const int ButtonNegative = -2;
		public const int ButtonNeutral = -3;

		readonly List<(string Text, int Which, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(string, int, EventHandler<DialogClickEventArgs>)>();

		AlertDialog() { }

		public string Title { get; private set; }
		public string Message { get; private set; }
		public bool Cancelable { get; private set; } = true;
		// The choices as they stand on screen: the list items first, then the buttons.
		public IEnumerable<string> Buttons { get { foreach (var button in buttons) yield return button.Text; } }

		// A tap on the item or button showing this text: the dialog closes and its handler runs.
		public bool Click(string text)
		{
			var index = buttons.FindIndex(button => button.Text == text);
			if (index < 0)
				return false;
			Dismiss();
			buttons[index].Handler?.Invoke(this, new DialogClickEventArgs(buttons[index].Which));
			return true;
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog dialog = new AlertDialog();
			readonly List<(string, int, EventHandler<DialogClickEventArgs>)> items = new List<(string, int, EventHandler<DialogClickEventArgs>)>();
			(string, int, EventHandler<DialogClickEventArgs>)? positive, negative, neutral;

			public Builder(Context context) { }

			public Builder SetTitle(string title) { dialog.Title = title; return this; }
			public Builder SetMessage(string message) { dialog.Message = message; return this; }
			public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { positive = (text, ButtonPositive, handler); return this; }
			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { negative = (text, ButtonNegative, handler); return this; }
			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) { neutral = (text, ButtonNeutral, handler); return this; }
			public Builder SetItems(string[] texts, EventHandler<DialogClickEventArgs> handler)
			{
				items.Clear();
				for (var which = 0; which < texts.Length; which++)
					items.Add((texts[which], which, handler));
				return this;
			}

			public AlertDialog Create()
			{
				dialog.buttons.Clear();
				dialog.buttons.AddRange(items);
				foreach (var button in new[] { negative, neutral, positive })
					if (button != null)
						dialog.buttons.Add(button.Value);
				return dialog;
			}

			public AlertDialog Show()
			{
				var created = Create();
				created.Show();
				return created;
			}
		}
	}

	public class Notification : Java.Lang.Object
	{
		public int SmallIcon { get; private set; }
		public string ChannelId { get; private set; }
		public string ContentTitle { get; private set; }
		public string ContentText { get; private set; }
		public bool AutoCancel { get; private set; }
		public bool Ongoing { get; private set; }
		public PendingIntent ContentIntent { get; private set; }

		public class Builder : Java.Lang.Object
		{
			readonly Notification notification = new Notification();

			public Builder(Context context) { }
			public Builder(Context context, string channelId) { notification.ChannelId = channelId; }

			public Builder SetSmallIcon(int icon) { notification.SmallIcon = icon; return this; }
			public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
			public Builder SetBadgeIconType(NotificationBadgeIconType icon) => this;
			public Builder SetContentTitle(string title) { notification.ContentTitle = title; return this; }
			public Builder SetContentText(string text) { notification.ContentText = text; return this; }
			public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
			public Builder SetOngoing(bool ongoing) { notification.Ongoing = ongoing; return this; }
			public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
			public Builder SetChannelId(string channelId) { notification.ChannelId = channelId; return this; }
			public Builder SetDefaults([GeneratedEnum] NotificationDefaults defaults) => this;
			public Notification Build() => notification;
		}
	}

	public class NotificationChannel : Java.Lang.Object
	{
		public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
		public string Id { get; }
		public string Name { get; }
		public NotificationImportance Importance { get; set; }
		public bool ShowBadge { get; private set; }
		public void SetShowBadge(bool showBadge) { ShowBadge = showBadge; }
	}

	// The device's notification shade: the channels created and the notifications posted, by id.
	public class NotificationManager : Java.Lang.Object
	{
		internal static readonly NotificationManager Device = new NotificationManager();

		public Dictionary<string, NotificationChannel> Channels { get; } = new Dictionary<string, NotificationChannel>();
		public Dictionary<int, Notification> Posted { get; } = new Dictionary<int, Notification>();

		public void CreateNotificationChannel(NotificationChannel channel) { Channels.TryAdd(channel.Id, channel); }
		public void Notify(int id, Notification notification) { Posted[id] = notification; }
		public void Cancel(int id) { Posted.Remove(id); }
	}

	public class PendingIntent : Java.Lang.Object
	{
		PendingIntent(Intent intent, int requestCode) { Intent = intent; RequestCode = requestCode; }
		public Intent Intent { get; }
		public int RequestCode { get; }
		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, [GeneratedEnum] PendingIntentFlags flags) => new PendingIntent(intent, requestCode);
		internal static PendingIntent For(Intent intent, int requestCode) => new PendingIntent(intent, requestCode);
	}

	public class TaskStackBuilder : Java.Lang.Object
	{
		readonly List<Intent> intents = new List<Intent>();
		TaskStackBuilder() { }
		public static TaskStackBuilder Create(Context context) => new TaskStackBuilder();
		public TaskStackBuilder AddParentStack(Java.Lang.Class sourceActivityClass) => this;
		public TaskStackBuilder AddNextIntent(Intent nextIntent) { intents.Add(nextIntent); return this; }
		public PendingIntent GetPendingIntent(int requestCode, [GeneratedEnum] PendingIntentFlags flags) => PendingIntent.For(intents.Count == 0 ? null : intents[intents.Count - 1], requestCode);
	}

	public class ActivityManager : Java.Lang.Object
	{
		// The process runs in the foreground while the host shows its activity.
		public static void GetMyMemoryState(RunningAppProcessInfo outState) { outState.Importance = Importance.Foreground; }

		public class RunningAppProcessInfo : Java.Lang.Object
		{
			public Importance Importance { get; set; } = Importance.Cached;
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
		public string RoundIcon { get; set; }
		public string Theme { get; set; }
		public bool MainLauncher { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public ScreenOrientation ScreenOrientation { get; set; } = ScreenOrientation.Unspecified;
		public ConfigChanges ConfigurationChanges { get; set; }
		public bool Exported { get; set; }
		public string Name { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public string Name { get; set; }
		public bool Exported { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions) { Actions = actions; }
		public string[] Actions { get; }
		public string[] Categories { get; set; }
		public string DataScheme { get; set; }
		public string DataHost { get; set; }
	}
}

namespace Android.Views
{
	public partial class View
	{
		public int Id { get; set; }
	}

	// The activity's window: its status-bar colour and its root view.
	public class Window : Java.Lang.Object
	{
		public Android.Graphics.Color StatusBarColor { get; private set; }
		public View DecorView { get; } = new View(null);
		public void SetStatusBarColor(Android.Graphics.Color color) { StatusBarColor = color; }
	}
}
