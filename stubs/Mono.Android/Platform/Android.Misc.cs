// Stand-in for Mono.Android's smaller namespaces that the platform code (002, 004, 005) calls: Android.Net's
// Uri, Android.Provider, Android.Text, Android.Util (display metrics, sizes, the log), Android.Manifest's
// permission names, Android.Print, Android.Resource and Android.Runtime's ResourceIdManager. No device exists here: the log
// goes to the debug output (as logcat, not the screen), and print jobs wait in the print manager.
using System;
using Android.Runtime;

namespace Android.Net
{
	public abstract partial class Uri : Android.OS.IParcelable
	{
		protected Uri() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }

		public abstract string Scheme { get; }
		public abstract string Path { get; }

		public static Uri Parse(string uriString) => new StringUri(uriString);
		public static Uri FromParts(string scheme, string ssp, string fragment)
			=> new StringUri(scheme + ":" + System.Uri.EscapeDataString(ssp ?? string.Empty) + (fragment == null ? string.Empty : "#" + System.Uri.EscapeDataString(fragment)));
		public static Uri FromFile(Java.IO.File file) => new StringUri("file://" + file.AbsolutePath);

		sealed class StringUri : Uri
		{
			readonly string uriString;
			public StringUri(string uriString) { this.uriString = uriString; }
			public override string Scheme { get { var colon = uriString.IndexOf(':'); return colon < 0 ? null : uriString.Substring(0, colon); } }
			/// <summary>
			/// A string that .NET cannot parse as an absolute URI is returned whole as the path,
			/// with its query and fragment included; Android's Uri gives only the path part.
			/// </summary>
			public override string Path => System.Uri.TryCreate(uriString, UriKind.Absolute, out var parsed) ? System.Uri.UnescapeDataString(parsed.AbsolutePath) : uriString;
			public override string ToString() => uriString;
		}
	}
}

namespace Android.Provider
{
	public static class Settings
	{
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
	}

	public static class MediaStore
	{
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		public const string ActionVideoCapture = "android.media.action.VIDEO_CAPTURE";
		public const string ExtraOutput = "output";
	}
}

namespace Android.Text
{
	public static class TextUtils
	{
		public sealed class TruncateAt : Java.Lang.Object
		{
			TruncateAt(string name) { Name = name; }
			public string Name { get; }
			public static TruncateAt Start { get; } = new TruncateAt("START");
			public static TruncateAt Middle { get; } = new TruncateAt("MIDDLE");
			public static TruncateAt End { get; } = new TruncateAt("END");
			public override string ToString() => Name;
		}
	}
}

namespace Android.Util
{
	public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }

	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }
		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
	}

	public sealed partial class Size
	{
		public Size(int width, int height) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { Width = width; Height = height; }
		public int Width { get; }
		public int Height { get; }
	}

	public static class Log
	{
		/// <summary>
		/// This always returns 0; Android's Log.d returns the number of bytes written.
		/// </summary>
		public static int Debug(string tag, string msg) { System.Diagnostics.Debug.WriteLine("D/" + tag + ": " + msg); return 0; }
	}
}

namespace Android
{
	public static class Manifest
	{
		public static class Permission
		{
			public const string Camera = "android.permission.CAMERA";
			public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
			public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
			public const string RecordAudio = "android.permission.RECORD_AUDIO";
			public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
		}
	}

	// Android's own resources; the app's code names none of them.
	public sealed class Resource
	{
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		// The app's resource ids are fixed at build time here: there is nothing to update.
		public static void UpdateIdValues() { }
	}
}

namespace Android.Print
{
	public class PrintAttributes : Java.Lang.Object
	{
	}

	public class PrintDocumentAdapter : Java.Lang.Object
	{
		internal PrintDocumentAdapter(string documentName, string content) { DocumentName = documentName; Content = content; }
		public string DocumentName { get; }
		public string Content { get; }
	}

	public class PrintJob : Java.Lang.Object
	{
		internal PrintJob(string name, PrintDocumentAdapter document) { Name = name; Document = document; }
		public string Name { get; }
		public PrintDocumentAdapter Document { get; }
	}

	// The device's print queue; no printer takes the jobs from it.
	public class PrintManager : Java.Lang.Object
	{
		internal static readonly PrintManager Device = new PrintManager();
		public System.Collections.Generic.List<PrintJob> PrintJobs { get; } = new System.Collections.Generic.List<PrintJob>();
		/// <summary>
		/// The attributes are ignored and the job only joins PrintJobs; on Android the system's
		/// print dialog takes the job.
		/// </summary>
		public PrintJob Print(string printJobName, PrintDocumentAdapter documentAdapter, PrintAttributes attributes)
		{
			var job = new PrintJob(printJobName, documentAdapter);
			PrintJobs.Add(job);
			Android.Content.OtherApps.Open($"Print: {printJobName}");
			return job;
		}
	}
}
