using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views.InputMethods;
using RalvaRio.Core.Services;
using static RalvaRio.Platform.Droid.Helpers;
using static RalvaRio.Util.Helpers.Constants.Logging;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.ServiceInterfaces;
using Plugin.CurrentActivity;
using System;
using System.IO;
using System.Threading.Tasks;
using ContextWrapper = Android.Content.ContextWrapper;

namespace RalvaRio.Platform.Droid.Services
{
	/// <summary>
	/// Android implementation of the app service. The path properties stay null until PreLoginInit
	/// runs, and Init must be given a context before PreLoginInit or HideKeyboard is called.
	/// </summary>
	public class DroidAppService : AppService
	{
		/// <summary>
		/// Shared by every instance and set only through Init. PreLoginInit and HideKeyboard
		/// dereference it without a null check.
		/// </summary>
		private static Context context;
		/// <summary>
		/// Returns null if the lookup throws. The failure is logged without showing the user a
		/// message.
		/// </summary>
		private string packageName
		{
			get
			{
				try
				{
					ApplicationInfo applicationInfo = Application.Context.ApplicationInfo;
					PackageManager packageManager = Application.Context.PackageManager;
					return applicationInfo.PackageName;
				}
				catch (Exception exception)
				{
					LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "get the app package name"), showAlert: false));
				}
				return null;
			}
		}

		public override AppTypes AppType => AppTypes.ALNOVIA;
		private string appPath;
		public override string AppPath => appPath;

		public override string AssetsPath => "file:///android_asset/";

		private string tempStoragePath;
		public override string TempStoragePath => tempStoragePath;

		private string customerPhotosStoragePath;
		public override string CustomerPhotosStoragePath => customerPhotosStoragePath;

		private string videosStoragePath;
		public override string VideosStoragePath => videosStoragePath;

		// https://developer.android.com/guide/topics/resources/providing-resources#DimensionQualifier
		public override double ScreenWidth
		{
			get
			{
				double screenWidth = ToActualPixels(Android.Content.Res.Resources.System.DisplayMetrics.WidthPixels);
				// Return device independent pixels
				return screenWidth;
			}
		}

		// https://developer.android.com/guide/topics/resources/providing-resources#DimensionQualifier
		public override double ScreenHeight
		{
			get
			{
				double screenHeight = ToActualPixels(Android.Content.Res.Resources.System.DisplayMetrics.HeightPixels);
				// Return device independent pixels
				return screenHeight;
			}
		}

		public override bool IsInForeground
		{
			get
			{
				// Starts as false, so a failed lookup reports the app as not in the foreground.
				bool isInForeground = false;
				try
				{
					var myProcess = new ActivityManager.RunningAppProcessInfo();
					// Fills the passed object with the calling process's state, including its
					// importance.
					ActivityManager.GetMyMemoryState(myProcess);
					isInForeground = myProcess.Importance == Importance.Foreground;
				}
				catch (Exception exception)
				{
					LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "determine whether the app is in the foreground"), showAlert: false));
				}
				return isInForeground;
			}
		}

		public DroidAppService(IPersistenceService persistenceService, ILoggingService loggingService) : base(persistenceService, loggingService)
		{
		}

		public static void Init(Context context)
		{
			DroidAppService.context = context;
		}

		public override async Task PreLoginInit()
		{
			await base.PreLoginInit();

			// Set after the base initialisation has finished.
			AppState = AppStates.Foreground;

			// Avoid using Android.OS.Environment.ExternalStorageDirectory to build the local storage path. It may be
			// have compatibility issues with different manufacturer's OS's. Instead use the Environment class and
			// original path to build the local storage path as location.
			appPath = System.Environment.CurrentDirectory;

			// Get video directory
			videosStoragePath = context.GetExternalFilesDir(Android.OS.Environment.DirectoryMovies).Path;

			// Manually set up FileSystem
			tempStoragePath = Path.GetTempPath();
			// The CustomerPhotos directory is created with its path: a customer photo is deleted there before any is saved.
			customerPhotosStoragePath = Directory.CreateDirectory(Path.Combine(tempStoragePath, "CustomerPhotos")).FullName;
		}

		public override void OpenDeviceSettings()
		{
			try
			{
				// Get a reference to the Android settings activity
				var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings);
				// Android requires a new task when an activity is started from the application
				// context rather than from an activity.
				intent.AddFlags(ActivityFlags.NewTask);

				// Set to open to the applications settings specifically
				Android.Net.Uri uri = Android.Net.Uri.FromParts("package", packageName, null);
				// The "package" scheme makes the settings screen open on this app's details page.
				intent.SetData(uri);

				// Start the activity
				Android.App.Application.Context.StartActivity(intent);
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "open the devices settings app"), showAlert: false));
			}
		}

		public override void HideKeyboard(bool clearFocus = false)
		{
			try
			{
				InputMethodManager imm = context.GetSystemService(Context.InputMethodService) as InputMethodManager;
				// Does nothing unless the context passed to Init is an Activity.
				if (imm != null && context is Activity)
				{
					Activity activity = context as Activity;
					// Find the currently focused view, so we can grab the correct window token from it
					Android.Views.View view = activity.CurrentFocus;

					// Null when no view currently has focus.
					IBinder token = view?.WindowToken;
					imm.HideSoftInputFromWindow(token, 0);
					if (clearFocus)
					{
						// Clearing focus from the decor view removes it from whichever view holds
						// it, not just from the keyboard.
						activity.Window.DecorView.ClearFocus();
					}
				}
			}
			catch (Exception exception)
			{
				LogException(new ExceptionLoggingInfo(exception, Logger.CallerFullName(GetType()), string.Format(ExceptionMessages.GenericExceptionFormat, "hide the system keyboard"), showAlert: false));
			}
		}
	}
}
