/*
 * Binds the Java bridge service class to managed code as a subclass of Android's Service. Instance
 * asks Java for the service object each time it is read. InitListener, Start and Stop forward
 * straight to the Java methods with no checks or state on the managed side, so any order they need
 * is kept only by the Java class. Arguments cross as raw handles, a null becoming a null Java
 * reference, and each argument stays reachable until its call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Content;
using Android.Runtime;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge
{
	/// <summary>
	/// The bound part of the bridge's Android service. There is one service, reached through
	/// Instance: the app hands it a listener, then starts it with the scan's settings and stops
	/// it when the page closes. BridgeService.cs holds the hand-written part.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.briretec.syvavo.droid.bridge']/class[@name='BridgeService']"
	[Register ("com/briretec/syvavo/droid/bridge/BridgeService", DoNotGenerateAcw = true)]
	public partial class BridgeService : global::Android.App.Service
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/briretec/syvavo/droid/bridge/BridgeService", typeof (BridgeService));

		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected BridgeService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java instance for this peer unless a handle is already attached, as when
		/// the runtime builds the peer for an existing Java object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe BridgeService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string id = "()V";
			if (Handle != IntPtr.Zero)
				return;
			// Passing GetType() rather than this class lets a managed subclass get an object of
			// its own Java class.
			JniObjectReference reference = _members.InstanceMethods.StartCreateInstance (id, GetType (), null);
			// The handle is attached before construction finishes, so this peer already owns the
			// local reference when FinishCreateInstance runs.
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (id, this, null);
		}

		public static unsafe BridgeService Instance
		{
			[Register ("getInstance", "()Lcom/briretec/syvavo/droid/bridge/BridgeService;", "")]
			get
			{
				const string id = "getInstance.()Lcom/briretec/syvavo/droid/bridge/BridgeService;";
				// Static call with no arguments; the result is the wrapper tied to the returned
				// Java object, or null if Java returns none.
				JniObjectReference result = _members.StaticMethods.InvokeObjectMethod (id, null);
				return GetObject<BridgeService> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("initListener", "(Lcom/briretec/syvavo/droid/bridge/IBridgeServiceListener;)V", "")]
		public unsafe void InitListener (IBridgeServiceListener listener)
		{
			const string id = "initListener.(Lcom/briretec/syvavo/droid/bridge/IBridgeServiceListener;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				// A null listener is sent as a null Java reference; KeepAlive below holds the
				// managed listener until the call is over.
				args [0] = new JniArgumentValue (listener == null ? IntPtr.Zero : listener.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
			} finally {
				GC.KeepAlive (listener);
			}
		}

		[Register ("start", "(Landroid/content/Context;Lcom/briretec/syvavo/droid/bridge/Common$InitInfo;)V", "")]
		public unsafe void Start (Context context, Common.InitInfo initInfo)
		{
			const string id = "start.(Landroid/content/Context;Lcom/briretec/syvavo/droid/bridge/Common$InitInfo;)V";
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [2];
				args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : context.Handle);
				// Same null handling for initInfo; both arguments are kept alive in the finally
				// block.
				args [1] = new JniArgumentValue (initInfo == null ? IntPtr.Zero : initInfo.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (initInfo);
			}
		}

		[Register ("stop", "()V", "")]
		public unsafe void Stop ()
		{
			const string id = "stop.()V";
			// No arguments, so it needs neither an argument buffer nor KeepAlive.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (id, this, null);
		}
	}
}
