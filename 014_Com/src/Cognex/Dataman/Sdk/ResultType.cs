/*
 * Wraps the Java result-type enum without binding any of its constants. Values of this type reach
 * managed code only as Java objects handed back by other calls. The peer-member table and the
 * overrides supply the runtime with the Java class handle and the managed type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
    /// <summary>
    /// The kinds of result a reader sends; the values come from Java only.
    /// </summary>
    [Register("com/cognex/dataman/sdk/ResultType", DoNotGenerateAcw = true)]
    public sealed class ResultType : Java.Lang.Enum
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/dataman/sdk/ResultType", typeof(ResultType));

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
        /// Internal: the runtime uses it to wrap a Java constant it receives, and no managed code
        /// can create one.
        /// </summary>
        internal ResultType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
