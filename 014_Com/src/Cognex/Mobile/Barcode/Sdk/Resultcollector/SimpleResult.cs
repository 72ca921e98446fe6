/*
 * Wraps Java objects of a registered Java class as a managed Java.Lang.Object so C# code can hold
 * them. All of its JNI handles, class_ref and the two threshold members, come from the one static
 * _members table built from that Java class path and this type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Mobile.Barcode.Sdk.Resultcollector
{
    /// <summary>
    /// One collected result, the part of a ComplexResult that a single read gives.
    /// </summary>
    [Register("com/cognex/mobile/barcode/sdk/resultcollector/SimpleResult", DoNotGenerateAcw = true)]
    public partial class SimpleResult : Java.Lang.Object
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/resultcollector/SimpleResult", typeof(SimpleResult));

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
        /// Java.Lang.Object calls this to wrap an existing Java object; transfer says whether the
        /// new peer takes over the JNI reference or leaves it with the caller.
        /// </summary>
        protected SimpleResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
