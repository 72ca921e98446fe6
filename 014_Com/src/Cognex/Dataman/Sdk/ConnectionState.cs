/*
 * Exposes four Java connection-state constants as static properties of a managed enum wrapper.
 * Each getter reads its named static field through the one shared peer-member table and wraps the
 * returned reference, so the value comes from the Java side and no managed copy of it exists. The
 * overrides further down give the runtime the Java class handle and the managed type it maps to.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
    /// <summary>
    /// The connection states of a reader device, as the Java enum names them.
    /// </summary>
    [Register("com/cognex/dataman/sdk/ConnectionState", DoNotGenerateAcw = true)]
    public sealed class ConnectionState : Java.Lang.Enum
    {
        /// <summary>
        /// The lookup key is the field name, a dot, then the field's JNI type descriptor. It must
        /// match the Java field exactly or the read fails. The local reference the read returns is
        /// handed to the wrapper with TransferLocalRef, so the wrapper takes ownership of it. The
        /// same holds for the other three getters.
        /// </summary>
        [Register("Connected")]
        public static ConnectionState Connected
        {
            get { return GetObject<ConnectionState>(_members.StaticFields.GetObjectValue("Connected.Lcom/cognex/dataman/sdk/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Connecting")]
        public static ConnectionState Connecting
        {
            get { return GetObject<ConnectionState>(_members.StaticFields.GetObjectValue("Connecting.Lcom/cognex/dataman/sdk/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Disconnected")]
        public static ConnectionState Disconnected
        {
            get { return GetObject<ConnectionState>(_members.StaticFields.GetObjectValue("Disconnected.Lcom/cognex/dataman/sdk/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        [Register("Disconnecting")]
        public static ConnectionState Disconnecting
        {
            get { return GetObject<ConnectionState>(_members.StaticFields.GetObjectValue("Disconnecting.Lcom/cognex/dataman/sdk/ConnectionState;").Handle, JniHandleOwnership.TransferLocalRef); }
        }

        /// <summary>
        /// Built once for the type and shared by the constant getters and the overrides. It finds
        /// the Java class by this JNI name, and lookups made through it are tied to that class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/ConnectionState", typeof(ConnectionState));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Internal, so managed code cannot create new constants. Only Java objects reached through
        /// the getters or returned by other calls are wrapped.
        /// </summary>
        internal ConnectionState(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
