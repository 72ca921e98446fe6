/*
 * Calls two static Java methods of UiThreadExecutor, runTask and cancelAll, from managed code.
 * Both take a string id, which is copied into a Java string for the call and freed afterwards. The
 * managed class only wraps existing Java instances and adds no instance methods.
 */
using System;
using Java.Lang;
using Java.Interop;
using Android.Runtime;

namespace Life.Sellelio.Videotrimmer.Utils
{
	[global::Android.Runtime.Register ("life/sellelio/videotrimmer/utils/UiThreadExecutor", DoNotGenerateAcw=true)]
	public sealed class UiThreadExecutor : global::Java.Lang.Object {
		// Metadata.xml XPath class reference: path="/api/package[@name='life.sellelio.videotrimmer.utils']/class[@name='UiThreadExecutor']"
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("life/sellelio/videotrimmer/utils/UiThreadExecutor", typeof (UiThreadExecutor));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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

		internal UiThreadExecutor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("runTask", "(Ljava/lang/String;Ljava/lang/Runnable;J)V", "")]
		public static unsafe void RunTask (string id, global::Java.Lang.IRunnable? task, long delay)
		{
			// The key combines the Java method name with its JNI signature, String, Runnable and
			// long with no result, and the static-method lookup finds the method by this key.
			const string __id = "runTask.(Ljava/lang/String;Ljava/lang/Runnable;J)V";
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_id);
				// A null task is sent as a Java null reference.
				__args [1] = new JniArgumentValue ((task == null) ? IntPtr.Zero : ((global::Java.Lang.Object) task).Handle);
				__args [2] = new JniArgumentValue (delay);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				// The finally block frees the Java string even when the Java call throws, and
				// KeepAlive keeps task reachable until the call has used its handle.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
				global::System.GC.KeepAlive (task);
			}
		}
		
		[global::Android.Runtime.Register ("cancelAll", "(Ljava/lang/String;)V", "")]
		public static unsafe void CancelAll (string id)
		{
			const string __id = "cancelAll.(Ljava/lang/String;)V";
			// Same string handling as RunTask: the Java string is created before the call and
			// deleted in the finally block.
			IntPtr native_id = JNIEnv.NewString (id);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_id);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_id);
			}
		}
	}
}
