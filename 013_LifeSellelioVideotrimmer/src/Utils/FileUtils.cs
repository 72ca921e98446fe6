/*
 * Binds a Java class to C# so code can call its static getPath method with an Android Context and
 * Uri and get the returned Java string back as a .NET string. A public constructor creates a new
 * Java instance, while the protected one wraps an existing reference. Every call goes through the
 * shared `_members` lookup table.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Util;
using String = System.String;


namespace Life.Sellelio.Videotrimmer.Utils
{
	
	// Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='FileUtils']"
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/utils/FileUtils", DoNotGenerateAcw=true)]
	public class FileUtils : global::Java.Lang.Object {

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; `transfer` decides who owns the handle.
		/// </summary>
		protected FileUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='FileUtils']/constructor[@name='FileUtils' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe FileUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a subclass or the runtime has already attached a Java object to
			// this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The empty descriptor `()V` selects the Java constructor with no parameters.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		
		/// <summary>
		/// Caches the Java class and member ids for `FileUtils`; every call here looks up through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/utils/FileUtils", typeof (FileUtils));

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='FileUtils']/method[@name='getPath' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.net.Uri']]"
		[Register ("getPath", "(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", "")]
		public static unsafe string GetPath (global::Android.Content.Context context, global::Android.Net.Uri uri)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null context or uri is sent as a null Java reference.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((uri == null) ? IntPtr.Zero : ((global::Java.Lang.Object) uri).Handle);
			// The Java string comes back as a local reference; `GetString` copies it into a .NET
			// string, and `TransferLocalRef` frees that reference.
			string __ret = JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("getPath.(Landroid/content/Context;Landroid/net/Uri;)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			// Both arguments stay reachable until the Java call has finished with their handles.
			GC.KeepAlive (context);
			GC.KeepAlive (uri);
			return __ret;
		}

	}
}
