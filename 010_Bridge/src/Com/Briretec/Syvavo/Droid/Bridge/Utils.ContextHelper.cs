/*
 * Binds a Java helper that holds a display language and wraps contexts for it. Instance fetches
 * the helper for a given context through a static Java call. Language reads the stored value, and
 * Wrap passes a context and a language string to Java and returns the ContextWrapper it gets back.
 * Every call hands Java raw handles and keeps the managed arguments reachable until the call
 * returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge
{
	public sealed partial class Utils
	{
		/// <summary>
		/// Keeps the bridge's display language and wraps a context so that its resources resolve
		/// in that language.
		/// </summary>
		[Register ("com/briretec/syvavo/droid/bridge/Utils$ContextHelper", DoNotGenerateAcw = true)]
		public sealed class ContextHelper : Java.Lang.Object
		{
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/Utils$ContextHelper", typeof (ContextHelper));

			internal static IntPtr class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override JniPeerMembers JniPeerMembers { get { return _members; } }

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override Type ThresholdType { get { return _members.ManagedPeerType; } }

			internal ContextHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Static Java call; a null context is sent as a null Java reference rather than
			/// rejected here.
			/// </summary>
			[Register ("instance", "(Landroid/content/Context;)Lcom/briretec/syvavo/droid/bridge/Utils$ContextHelper;", "")]
			public static unsafe ContextHelper Instance (Context context)
			{
				const string id = "instance.(Landroid/content/Context;)Lcom/briretec/syvavo/droid/bridge/Utils$ContextHelper;";
				try {
					// The argument buffer lives on the stack for this call only, which is why the
					// method is unsafe.
					JniArgumentValue* args = stackalloc JniArgumentValue [1];
					args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
					JniObjectReference result = _members.StaticMethods.InvokeObjectMethod (id, args);
					return GetObject<ContextHelper> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps context and its Java peer from being collected while Java still uses
					// the raw handle taken from it.
					GC.KeepAlive (context);
				}
			}

			public unsafe string Language
			{
				[Register ("getLanguage", "()Ljava/lang/String;", "")]
				get
				{
					const string id = "getLanguage.()Ljava/lang/String;";
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, null);
					// Converts the Java string to a managed one and frees the local reference; a
					// null Java string gives null.
					return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[Register ("wrap", "(Landroid/content/Context;Ljava/lang/String;)Landroid/content/ContextWrapper;", "")]
			public unsafe ContextWrapper Wrap (Context context, string language)
			{
				const string id = "wrap.(Landroid/content/Context;Ljava/lang/String;)Landroid/content/ContextWrapper;";
				// Creates a new local reference for the language before the try, so the finally
				// can always delete it; a null language goes across as a null reference.
				IntPtr nativeLanguage = JNIEnv.NewString (language);
				try {
					JniArgumentValue* args = stackalloc JniArgumentValue [2];
					args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
					args [1] = new JniArgumentValue (nativeLanguage);
					// Nonvirtual call on this helper with both arguments; the returned
					// ContextWrapper wrapper takes over the result's local reference.
					JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (id, this, args);
					return GetObject<ContextWrapper> (result.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Runs even when the Java call throws, so repeated calls do not fill the JNI
					// local reference table.
					JNIEnv.DeleteLocalRef (nativeLanguage);
					GC.KeepAlive (context);
				}
			}
		}
	}
}
