/*
 * Gives a Java listener-implementor class a managed peer so its instances can cross into .NET.
 * Like CroppingTask, it exposes no Java methods, only the class lookup and the constructor that
 * wraps a handle.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    [Register("com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTaskListenerImplementor", DoNotGenerateAcw = true)]
    public sealed class CroppingTaskListenerImplementor : Java.Lang.Object
    {
        /// <summary>
        /// The JNI name here must match the Java class exactly, or resolving the peer type fails
        /// when it is first used.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briretec/syvavo/droid/bridge/backgroundtasks/CroppingTaskListenerImplementor", typeof(CroppingTaskListenerImplementor));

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
        /// Called when Java hands over an object of this class; no new Java instance is made here.
        /// </summary>
        internal CroppingTaskListenerImplementor(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
