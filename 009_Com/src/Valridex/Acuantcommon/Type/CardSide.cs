/*
 * Wraps the Java CardSide enum and its two constants, Back and Front, for .NET callers. The
 * constant getters read static fields through the shared _members table and map each reference to
 * a managed peer, while ValueOf and Values call the enum's static Java methods. Nothing is cached,
 * so each access is a JNI round trip.
 */
using Android.Runtime;

namespace Com.Valridex.Acuantcommon.Type {
	[global::Android.Runtime.Register ("com/valridex/acuantcommon/type/CardSide", DoNotGenerateAcw=true)]
	public sealed class CardSide : global::Java.Lang.Enum {

		[global::Android.Runtime.Register ("Back")]
		public static CardSide Back {
			get {
				// The key pairs the field name Back with its type descriptor. TransferLocalRef
				// lets GetObject take over and free the local reference returned by the field
				// read.
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Type.CardSide> (_members.StaticFields.GetObjectValue ("Back.Lcom/valridex/acuantcommon/type/CardSide;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("Front")]
		public static CardSide Front {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Valridex.Acuantcommon.Type.CardSide> (_members.StaticFields.GetObjectValue ("Front.Lcom/valridex/acuantcommon/type/CardSide;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1023:Do not use WeakReference fields", Justification = "Android.Runtime.JniPeerMembers.JniPeerType.SuperReference is an IDisposable.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Lets the runtime wrap a Java CardSide reference it already holds. There is no public
		/// constructor, so constants come only from the getters, ValueOf and Values.
		/// </summary>
		internal CardSide (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Shared JNI binding for the Java CardSide class, used by all the static members above and
		/// below.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/valridex/acuantcommon/type/CardSide", typeof (CardSide));

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/valridex/acuantcommon/type/CardSide;", "")]
		public static unsafe global::Com.Valridex.Acuantcommon.Type.CardSide ValueOf (string name)
		{
			// The name is turned into a Java string first, and the finally block deletes that
			// local reference even when valueOf throws.
			global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				// Names must match a constant exactly: ValueOf("Front") returns Front, while
				// "front" matches neither constant and makes the Java method throw.
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/valridex/acuantcommon/type/CardSide;", __args);
				return global::Java.Lang.Object.GetObject<Com.Valridex.Acuantcommon.Type.CardSide> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/valridex/acuantcommon/type/CardSide;", "")]
		public static unsafe global::Com.Valridex.Acuantcommon.Type.CardSide[] Values ()
		{
			// GetArray copies the Java array from values() into a new managed CardSide[] holding
			// the constants and then releases the Java array reference, so edits to the result do
			// not reach Java.
			return (global::Com.Valridex.Acuantcommon.Type.CardSide[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/valridex/acuantcommon/type/CardSide;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Valridex.Acuantcommon.Type.CardSide));
		}

	}
}
