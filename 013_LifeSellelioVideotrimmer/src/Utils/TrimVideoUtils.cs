/*
 * Binds a Java class whose static methods `startTrim` and `stringForTime` are called from C# by
 * JNI name and signature. `StartTrim` hands a Java File, a destination string, two long
 * millisecond values and a listener to Java and returns nothing, so any result reaches the caller
 * only through the listener it passed. `StringForTime` turns an int into a string on the Java
 * side. Instances can be made, but both shown operations are static.
 */
using System;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Java.IO;
using Java.Lang;
using Java.Nio;
using Java.Util;
using Java.Util.Concurrent;
using Life.Sellelio.Videotrimmer.Interfaces;
using Bitmap = Android.Graphics.Bitmap;
using File = Java.IO.File;


namespace Life.Sellelio.Videotrimmer.Utils
{
	
	// Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='TrimVideoUtils']"
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/utils/TrimVideoUtils", DoNotGenerateAcw=true)]
	public class TrimVideoUtils : global::Java.Lang.Object {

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
		/// Wraps an existing Java reference; `transfer` sets who owns it.
		/// </summary>
		protected TrimVideoUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='TrimVideoUtils']/constructor[@name='TrimVideoUtils' and count(parameter)=0]"
		[Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe TrimVideoUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already bound to this peer.
			if (Handle != IntPtr.Zero)
				return;

			// `()V` is the no-argument Java constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		
		/// <summary>
		/// Member lookups for `TrimVideoUtils` are cached here and shared by all calls.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/utils/TrimVideoUtils", typeof (TrimVideoUtils));

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='TrimVideoUtils']/method[@name='startTrim' and count(parameter)=5 and parameter[1][@type='java.io.File'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='life.sellelio.videotrimmer.interfaces.OnTrimVideoListener']]"
		[Register ("startTrim", "(Ljava/io/File;Ljava/lang/String;JJLlife/sellelio/videotrimmer/interfaces/OnTrimVideoListener;)V", "")]
		public static unsafe void StartTrim (global::Java.IO.File src, string dst, long startMs, long endMs, global::Life.Sellelio.Videotrimmer.Interfaces.IOnTrimVideoListener callback)
		{
			// Only `dst` needs a new Java string; the File and the listener already have Java
			// handles.
			IntPtr native_dst = JNIEnv.NewString (dst);
			try {
				// The descriptor
				// `(Ljava/io/File;Ljava/lang/String;JJLlife/sellelio/videotrimmer/interfaces/OnTrimVideoListener;)V`
				// fixes the slot order: file, string, two longs, listener.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue (native_dst);
				// `startMs` and `endMs` are C# longs and map directly to Java long (`J`), so
				// neither is truncated.
				__args [2] = new JniArgumentValue (startMs);
				__args [3] = new JniArgumentValue (endMs);
				// The listener must be a Java-backed object; its handle is what Java receives, and
				// a null callback is sent as a null reference.
				__args [4] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// Static call with a void result.
				_members.StaticMethods.InvokeVoidMethod ("startTrim.(Ljava/io/File;Ljava/lang/String;JJLlife/sellelio/videotrimmer/interfaces/OnTrimVideoListener;)V", __args);
			} finally {
				// The string reference is freed and both objects are kept reachable until here,
				// even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_dst);
				GC.KeepAlive (src);
				GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='TrimVideoUtils']/method[@name='stringForTime' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("stringForTime", "(I)Ljava/lang/String;", "")]
		public static unsafe string StringForTime (int timeMs)
		{
			// `timeMs` is passed as a 32-bit Java int (`I`), so the value range is the same on
			// both sides.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (timeMs);
			// The returned Java string is copied into .NET and its local reference is released by
			// `TransferLocalRef`.
			string __ret = JNIEnv.GetString (_members.StaticMethods.InvokeObjectMethod ("stringForTime.(I)Ljava/lang/String;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			return __ret;
		}
	}
}
