// Stand-in for Xamarin.Forms.Forms of Xamarin.Forms.Platform.Android: Forms.Init gives Xamarin.Forms what the
// Android platform gives it. The main thread is the one that called Init: an action invoked on it runs at once there,
// and is posted to its queue from another thread.
// Timers and the animation ticker run on .NET timers. Alerts and action sheets that pages ask for are shown as
// Android dialogs (Android.App.Dialog.Showing), where the host program reads and answers them.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.Dependency(typeof(Deserializer))]
[assembly: Xamarin.Forms.Dependency(typeof(ResourcesProvider))]

namespace Xamarin.Forms
{
	public static class Forms
	{
		static readonly object alertSubscriber = new object();

		public static bool IsInitialized { get; private set; }
		public static Context Context { get; private set; }

		public static void Init(Context activity, Bundle bundle)
		{
			Context = activity;
			Device.PlatformServices = new AndroidPlatformServices(activity);
			Device.Info = new AndroidDeviceInfo();
			// The idiom is always Phone here, unlike Forms on Android, which chooses Tablet when
			// the screen's smallest width reaches 600 dp.
			Device.SetIdiom(TargetIdiom.Phone);
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });

			MessagingCenter.Unsubscribe<Page, AlertArguments>(alertSubscriber, Page.AlertSignalName);
			MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(alertSubscriber, Page.ActionSheetSignalName);
			MessagingCenter.Subscribe<Page, AlertArguments>(alertSubscriber, Page.AlertSignalName, (page, arguments) => ShowAlert(arguments));
			MessagingCenter.Subscribe<Page, ActionSheetArguments>(alertSubscriber, Page.ActionSheetSignalName, (page, arguments) => ShowActionSheet(arguments));
			IsInitialized = true;
		}

		// As Forms' Android popup manager builds them: accept is the positive button, cancel the negative one.
		static void ShowAlert(AlertArguments arguments)
		{
			var builder = new global::Android.App.AlertDialog.Builder(Context).SetTitle(arguments.Title).SetMessage(arguments.Message);
			if (arguments.Accept != null)
				builder.SetPositiveButton(arguments.Accept, (sender, args) => arguments.SetResult(true));
			builder.SetNegativeButton(arguments.Cancel, (sender, args) => arguments.SetResult(false));
			builder.Show();
		}

		static void ShowActionSheet(ActionSheetArguments arguments)
		{
			var items = (arguments.Buttons ?? Enumerable.Empty<string>()).ToArray();
			var builder = new global::Android.App.AlertDialog.Builder(Context).SetTitle(arguments.Title);
			builder.SetItems(items, (sender, args) => arguments.SetResult(items[args.Which]));
			if (arguments.Cancel != null)
				builder.SetPositiveButton(arguments.Cancel, (sender, args) => arguments.SetResult(arguments.Cancel));
			if (arguments.Destruction != null)
				builder.SetNegativeButton(arguments.Destruction, (sender, args) => arguments.SetResult(arguments.Destruction));
			builder.Show();
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	sealed class AndroidPlatformServices : IPlatformServices
	{
		static readonly HttpClient httpClient = new HttpClient();
		readonly Context context;
		readonly SynchronizationContext mainThread = SynchronizationContext.Current;

		public AndroidPlatformServices(Context context) { this.context = context; }

		/// <summary>
		/// Always false, so Device.IsInvokeRequired never asks for a hop to the main thread, unlike
		/// Forms on Android, which compares the current looper with the main looper.
		/// </summary>
		public bool IsInvokeRequired => false;
		public string RuntimePlatform => Device.Android;
		/// <summary>
		/// Always Light here, unlike Forms on Android, which reads the night mode from the current
		/// UI configuration.
		/// </summary>
		public OSAppTheme RequestedTheme => OSAppTheme.Light;

		public void BeginInvokeOnMainThread(Action action)
		{
			// An action from the main thread runs at once, unlike Forms on Android, which always
			// posts it to the main looper's handler.
			if (SynchronizationContext.Current == mainThread)
				action();
			else
				mainThread.Post(state => action(), null);
		}
		public Ticker CreateTicker() => new TimerTicker();
		public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
		public string GetHash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();
		public string GetMD5Hash(string input) => GetHash(input);
		public Color GetNamedColor(string name) => Color.Default;
		// A native view measures at zero, but an Image at its picture: one of the app's drawables (Resources/drawable beside the
		// program) is its pixel size in the screen's units, as Android scales a drawable of the default density.
		public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
		{
			var drawable = view is Image { Source: FileImageSource picture } ? Path.Combine(AppContext.BaseDirectory, "Resources", "drawable", picture.File) : null;
			if (drawable == null || !File.Exists(drawable))
				return new SizeRequest(Size.Zero);
			// A PNG's width and height follow its signature and the IHDR chunk's length and type.
			var png = File.ReadAllBytes(drawable);
			return new SizeRequest(new Size(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20))));
		}
		public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => httpClient.GetStreamAsync(uri, cancellationToken);
		public IIsolatedStorageFile GetUserStoreForApplication() => new DeviceStorage();
		public void OpenUriAction(Uri uri) { context.StartActivity(new Intent(Intent.ActionView).SetData(global::Android.Net.Uri.Parse(uri.ToString()))); }
		public void QuitApplication() { (context as global::Android.App.Activity)?.Finish(); }
		public void StartTimer(TimeSpan interval, Func<bool> callback)
		{
			Timer timer = null;
			// The callback runs on a thread-pool thread of System.Threading.Timer, unlike Forms on
			// Android, which runs it through a handler on the main looper.
			timer = new Timer(state => { if (!callback()) timer.Dispose(); }, null, interval, interval);
		}

		// The sizes Forms gives on Android for its named sizes.
		public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
		{
			switch (size)
			{
				case NamedSize.Default:
					return typeof(Entry).IsAssignableFrom(targetElementType) || typeof(Editor).IsAssignableFrom(targetElementType) || typeof(SearchBar).IsAssignableFrom(targetElementType) ? 18 : 14;
				case NamedSize.Micro: return 10;
				case NamedSize.Small: return 14;
				case NamedSize.Medium: return 18;
				case NamedSize.Large: return 22;
				case NamedSize.Body: return 16;
				case NamedSize.Caption: return 12;
				case NamedSize.Header: return 14;
				case NamedSize.Subtitle: return 16;
				case NamedSize.Title: return 24;
				default: throw new ArgumentOutOfRangeException(nameof(size));
			}
		}

		sealed class TimerTicker : Ticker
		{
			Timer timer;
			/// <summary>
			/// Signals come every 16 ms from a thread-pool timer, unlike Forms on Android, whose
			/// ticker is driven by a ValueAnimator's updates on the UI thread.
			/// </summary>
			protected override void EnableTimer() { timer = new Timer(state => SendSignals(), null, 16, 16); }
			protected override void DisableTimer() { timer?.Dispose(); timer = null; }
		}

		// The app's own storage on the device.
		sealed class DeviceStorage : IIsolatedStorageFile
		{
			static readonly string root = Path.Combine(Path.GetTempPath(), "android-device", "isolated");
			static string Full(string path) => Path.Combine(root, path);

			public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(Full(path)); return Task.CompletedTask; }
			public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Full(path)));
			public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Full(path)));
			public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Full(path))));
			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
			public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
			{
				Directory.CreateDirectory(root);
				return Task.FromResult<Stream>(new FileStream(Full(path), mode, access, share));
			}
		}
	}

	sealed class AndroidDeviceInfo : DeviceInfo
	{
		static global::Android.Util.DisplayMetrics Metrics => global::Android.Content.Res.Resources.System.DisplayMetrics;

		public override Size PixelScreenSize => new Size(Metrics.WidthPixels, Metrics.HeightPixels);
		public override Size ScaledScreenSize => new Size(Metrics.WidthPixels / Metrics.Density, Metrics.HeightPixels / Metrics.Density);
		public override double ScalingFactor => Metrics.Density;
	}

	// The device styles (Device.Styles) in the sizes Forms gives them on Android.
	sealed class ResourcesProvider : ISystemResourcesProvider
	{
		public IResourceDictionary GetSystemResources()
		{
			var resources = new ResourceDictionary();
			resources[Device.Styles.TitleStyleKey] = LabelStyle(24);
			resources[Device.Styles.SubtitleStyleKey] = LabelStyle(16);
			resources[Device.Styles.BodyStyleKey] = LabelStyle(14);
			resources[Device.Styles.CaptionStyleKey] = LabelStyle(12);
			resources[Device.Styles.ListItemTextStyleKey] = LabelStyle(16);
			resources[Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14);
			return resources;
		}

		static Style LabelStyle(double fontSize) => new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = fontSize } } };
	}

	// Keeps Application.Properties in the app's storage, as Forms' Android deserializer does.
	sealed class Deserializer : IDeserializer
	{
		const string PropertyStoreFile = "PropertyStore.forms";

		public async Task<IDictionary<string, object>> DeserializePropertiesAsync()
		{
			var store = Device.PlatformServices.GetUserStoreForApplication();
			if (!await store.GetFileExistsAsync(PropertyStoreFile))
				return null;
			using var stream = await store.OpenFileAsync(PropertyStoreFile, FileMode.Open, FileAccess.Read);
			if (stream.Length == 0)
				return null;
			return (IDictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(stream);
		}

		public async Task SerializePropertiesAsync(IDictionary<string, object> properties)
		{
			var store = Device.PlatformServices.GetUserStoreForApplication();
			using var stream = await store.OpenFileAsync(PropertyStoreFile, FileMode.Create, FileAccess.Write);
			new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(stream, new Dictionary<string, object>(properties));
		}
	}
}
