// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res as the platform
// code (002, 004, 005) calls them: contexts, intents with their extras, the package's resources and its
// preferences. No device exists here: the device's storage is a folder under the temporary folder, the
// screen is a phone's (1080 x 1920 pixels at density 2.625), and resources are read from the app's
// generated Resource classes and its Resources/values and layout files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags { NewTask = 0x10000000, NoHistory = 0x40000000, SingleTop = 0x20000000, ClearTop = 0x04000000 }

	public enum TrimMemory { RunningModerate = 5, RunningLow = 10, RunningCritical = 15, UiHidden = 20, Background = 40, Moderate = 60, Complete = 80 }

	public abstract partial class Context
	{
		public const string NotificationService = "notification";
		public const string InputMethodService = "input_method";
		public const string PrintService = "print";

		// The device's storage for this app.
		internal static readonly string DeviceStorage = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-device");

		public virtual Resources Resources => Resources.System;
		public virtual AssetManager Assets { get; } = new AssetManager();
		public virtual ContentResolver ContentResolver { get; } = new ContentResolver();
		public virtual PackageManager PackageManager { get; } = new PackageManager();
		public virtual ApplicationInfo ApplicationInfo => new ApplicationInfo { PackageName = Application.Context.GetType().Assembly.GetName().Name.ToLowerInvariant() };

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			switch (name)
			{
				case NotificationService: return NotificationManager.Device;
				case InputMethodService: return Android.Views.InputMethods.InputMethodManager.Device;
				case PrintService: return Android.Print.PrintManager.Device;
				default: return null;
			}
		}

		public virtual Java.IO.File GetExternalFilesDir(string type)
		{
			var directory = System.IO.Path.Combine(DeviceStorage, "files", type ?? string.Empty);
			Directory.CreateDirectory(directory);
			return new Java.IO.File(directory);
		}

		// An intent for another app (one without a component of this app) opens that app over this one.
		public virtual void StartActivity(Intent intent)
		{
			if (intent?.Component == null)
				OtherApps.Open(intent);
		}
		public virtual ComponentName StartService(Intent service) => service.Component;
		public virtual ComponentName StartForegroundService(Intent service) => service.Component;
	}

	public partial class ContextWrapper
	{
		protected ContextWrapper() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
		public ContextWrapper(Context @base) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { baseContext = @base; }
	}

	public partial class Context
	{
		protected Context() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
	}

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName(Context context, Java.Lang.Class cls) { ClassName = cls?.Name; }
		public ComponentName(Context context, Type type) { ClassName = type.FullName; Type = type; }
		public string ClassName { get; }
		// The app's own class that the component names.
		internal Type Type { get; }
	}

	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string ExtraMimeTypes = "android.intent.extra.MIME_TYPES";
		public const string ExtraAllowMultiple = "android.intent.extra.ALLOW_MULTIPLE";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraInitialIntents = "android.intent.extra.INITIAL_INTENTS";

		Bundle extras;
		readonly List<string> categories = new List<string>();

		public Intent() { }
		public Intent(string action) { Action = action; }
		public Intent(Context packageContext, Type type) { Component = new ComponentName(packageContext, type); }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public string DataString => Data?.ToString();
		public string Type { get; set; }
		public ActivityFlags Flags { get; set; }
		public ComponentName Component { get; }
		public ClipData ClipData { get; set; }
		public IList<string> Categories => categories;
		// Android gives no bundle for an intent without extras.
		public Bundle Extras => extras == null ? null : new Bundle(extras);

		public Intent SetAction(string action) { Action = action; return this; }
		public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType(string type) { Type = type; return this; }
		public Intent AddCategory(string category) { categories.Add(category); return this; }
		public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

		Intent Put(string name, object value) { (extras ??= new Bundle()).Put(name, value); return this; }
		public Intent PutExtra(string name, string value) => Put(name, value);
		public Intent PutExtra(string name, bool value) => Put(name, value);
		public Intent PutExtra(string name, int value) => Put(name, value);
		public Intent PutExtra(string name, long value) => Put(name, value);
		public Intent PutExtra(string name, string[] value) => Put(name, value);
		public Intent PutExtra(string name, IParcelable value) => Put(name, value);
		public Intent PutExtra(string name, IParcelable[] value) => Put(name, value);
		public Intent PutExtras(Bundle bundle) { foreach (var key in bundle.KeySet()) Put(key, bundle.Get(key)); return this; }

		public string GetStringExtra(string name) => extras?.GetString(name);
		public bool GetBooleanExtra(string name, bool defaultValue) => extras?.Get(name) is bool value ? value : defaultValue;
		public int GetIntExtra(string name, int defaultValue) => extras?.Get(name) is int value ? value : defaultValue;

		public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);
	}

	// The device's other apps: the one that Android opens for an intent of this app (the phone for tel:, mail for
	// mailto: or a message to send, the browser for a web address, the share sheet, the print dialog, settings) is
	// shown, with its address, over this app until the user comes back (Back).
	public static class OtherApps
	{
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendto = "android.intent.action.SENDTO";

		public static string Showing { get; private set; }

		public static void Open(Intent intent)
		{
			if (intent.Action == Intent.ActionChooser && intent.Extras?.Get(Intent.ExtraIntent) is Intent target)
				intent = target;
			var address = intent.DataString;
			var scheme = intent.Data?.Scheme?.ToLowerInvariant();
			var app = intent.Action == ActionDial || scheme == "tel" ? "Phone"
				: scheme == "mailto" ? "Email"
				: scheme == "http" || scheme == "https" ? "Browser"
				: intent.Action == ActionSend ? "Share"
				: scheme == "package" ? "Settings"
				: intent.Action;
			var extras = intent.Extras;
			var details = extras == null ? "" : string.Concat(extras.KeySet().Where(key => extras.Get(key) is string || extras.Get(key) is string[])
				.Select(key => $" {key.Substring(key.LastIndexOf('.') + 1).ToLowerInvariant()}=\"{(extras.Get(key) is string[] values ? string.Join(", ", values) : extras.Get(key))}\""));
			Open($"{app}: {address}{details}".TrimEnd());
		}

		public static void Open(string appAndAddress) { Showing = appAndAddress; }

		// The device's gallery: the pictures and videos folder in its storage.
		public static string GalleryFolder => System.IO.Path.Combine(Context.DeviceStorage, Android.OS.Environment.DirectoryPictures);

		// The gallery's files as a dialog to choose one from (null when cancelled).
		public static void ChooseFromGallery(Context context, Action<string> chosen)
		{
			Directory.CreateDirectory(GalleryFolder);
			var files = Directory.GetFiles(GalleryFolder).OrderBy(file => file).ToArray();
			new Android.App.AlertDialog.Builder(context).SetTitle("Gallery")
				.SetItems(files.Select(System.IO.Path.GetFileName).ToArray(), (sender, args) => chosen(files[args.Which]))
				.SetNegativeButton("Cancel", (sender, args) => chosen(null))
				.Show();
		}

		public static void Close() { Showing = null; }
	}

	public class ClipData : Java.Lang.Object
	{
		readonly List<Item> items = new List<Item>();
		public ClipData(Item item) { items.Add(item); }
		public int ItemCount => items.Count;
		public Item GetItemAt(int index) => items[index];
		public void AddItem(Item item) { items.Add(item); }

		public class Item : Java.Lang.Object
		{
			public Item(Android.Net.Uri uri) { Uri = uri; }
			public Android.Net.Uri Uri { get; }
		}
	}

	// Reads the content a uri names; on this device content lives in files, named by file:// uris.
	public class ContentResolver : Java.Lang.Object
	{
		public string GetType(Android.Net.Uri uri) => Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(System.IO.Path.GetExtension(uri.Path ?? string.Empty).TrimStart('.'));
		public Stream OpenInputStream(Android.Net.Uri uri) => System.IO.File.OpenRead(uri.Path);
	}

	public interface ISharedPreferences : IJavaObject
	{
		string GetString(string key, string defValue);
		bool GetBoolean(string key, bool defValue);
	}

	public interface IDialogInterface : IJavaObject
	{
	}
}

namespace Android.Content.PM
{
	public enum Permission { Denied = -1, Granted = 0 }

	[Flags]
	public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400, KeyboardHidden = 0x20, Keyboard = 0x10 }

	public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

	public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, Sensor = 4, FullSensor = 10 }

	[Flags]
	public enum PackageInfoFlags { MetaData = 0x80 }

	public class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
	}

	public class ProviderInfo : Java.Lang.Object
	{
		public string Authority { get; set; }
	}

	public class PackageManager : Java.Lang.Object
	{
		// A provider's authority is written in the manifest; this app's is its package name followed by
		// ".fileprovider", as Xamarin.Essentials writes it.
		public ProviderInfo GetProviderInfo(ComponentName component, [GeneratedEnum] PackageInfoFlags flags)
			=> new ProviderInfo { Authority = Application.Context.ApplicationInfo.PackageName + ".fileprovider" };
	}
}

namespace Android.Content.Res
{
	public partial class Resources
	{
		Resources() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

		public static Resources System { get; } = new Resources();

		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { WidthPixels = 1080, HeightPixels = 1920, Density = 2.625f };

		// A resource's field in the app's generated Resource classes (Resource.String, Resource.Layout, Resource.Id...; any
		// kind when none is given), of the assemblies that carry the Resources files beside them (embedded resources).
		internal static FieldInfo Field(string kind, Func<FieldInfo, bool> match) =>
			AppDomain.CurrentDomain.GetAssemblies()
				.Where(assembly => !assembly.IsDynamic && assembly.GetManifestResourceNames().Any(name => name.Contains(".values.") || name.Contains(".layout.")))
				.SelectMany(assembly => assembly.GetTypes()).Where(type => (kind == null || type.Name == kind) && type.DeclaringType?.Name == "Resource")
				.SelectMany(type => type.GetFields(BindingFlags.Public | BindingFlags.Static)).FirstOrDefault(match);

		static Func<FieldInfo, bool> Of(int id) => field => field.GetValue(null) is int value && value == id;

		static IEnumerable<XElement> Files(Assembly assembly, string folder) =>
			assembly.GetManifestResourceNames().Where(name => name.Contains(folder)).Select(name =>
			{
				using var stream = assembly.GetManifestResourceStream(name);
				return XDocument.Load(stream).Root;
			});

		// The name of a resource id is found in the app's generated Resource classes, its value in the
		// Resources/values files beside them.
		public string GetString(int id)
		{
			var field = Field("String", Of(id)) ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
			return Files(field.DeclaringType.Assembly, ".values.").SelectMany(values => values.Elements("string"))
				.FirstOrDefault(element => (string)element.Attribute("name") == field.Name)?.Value ?? throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
		}

		public string GetResourceEntryName(int resid) => Field(null, Of(resid))?.Name ?? throw new NotFoundException("Unable to find resource ID #0x" + resid.ToString("x"));

		// A layout, Resources/layout/NAME.xml beside the Resource class that names it.
		internal XElement GetLayout(int id)
		{
			var field = Field("Layout", Of(id)) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
			return Files(field.DeclaringType.Assembly, ".layout." + field.Name + ".xml").Single();
		}

		// Android's own dimensions (the status bar's height) are no resources of the app: none is found.
		public int GetIdentifier(string name, string defType, string defPackage) => 0;
		public int GetDimensionPixelSize(int id) => throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

		public class NotFoundException : Java.Lang.Exception
		{
			public NotFoundException(string message) : base(message) { }
		}
	}

	// The app's assets: the Assets folder beside the running program.
	public class AssetManager : Java.Lang.Object
	{
		public Stream Open(string fileName) => global::System.IO.File.OpenRead(global::System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", fileName));
	}
}

namespace Android.OS
{
	public interface IParcelable : IJavaObject
	{
	}

	public interface IBinder : IJavaObject
	{
	}

	// A bundle of named values, as intents carry them.
	public sealed class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> values;

		public Bundle() { values = new Dictionary<string, object>(); }
		public Bundle(Bundle bundle) { values = new Dictionary<string, object>(bundle.values); }

		public bool ContainsKey(string key) => values.ContainsKey(key);
		public ICollection<string> KeySet() => values.Keys;
		public object Get(string key) => values.TryGetValue(key, out var value) ? value : null;
		public string GetString(string key) => Get(key) as string;
		public string GetString(string key, string defaultValue) => GetString(key) ?? defaultValue;
		public void PutString(string key, string value) { values[key] = value; }
		internal void Put(string key, object value) { values[key] = value; }
	}

	public static class Environment
	{
		public const string DirectoryMovies = "Movies";
		public const string DirectoryPictures = "Pictures";
	}

	public static class Build
	{
		public static class VERSION
		{
			public static int SdkInt => 29;
			public static string Release => "10";
		}
	}
}
