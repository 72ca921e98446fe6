/*
 * Wraps a Java class as a managed peer that other code can hold and pass around. It declares no
 * Java methods, so all it offers is the class reference and the constructor that adopts an
 * existing Java instance.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    [Register("com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTask", DoNotGenerateAcw = true)]
    public sealed class CroppingTask : Java.Lang.Object
    {
        /// <summary>
        /// Resolves the Java class from its JNI name; class_ref and both threshold properties read
        /// from this one object.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTask", typeof(CroppingTask));

        internal static IntPtr class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers { get { return _members; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType { get { return _members.ManagedPeerType; } }

        /// <summary>
        /// Adopts an existing Java object; transfer says whether this peer takes over the reference
        /// or leaves it with the caller.
        /// </summary>
        internal CroppingTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
