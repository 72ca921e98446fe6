/*
 * Wraps a Java view class as a managed Android.Views.View so the app can hold and place it like
 * any other Android view. Its class_ref, ThresholdClass and ThresholdType all read the one static
 * _members table built from the Java class path and this type.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Valtetix.Cameramanager
{
    /// <summary>
    /// The camera preview view that keeps the aspect ratio it is given.
    /// </summary>
    [Register("com/valtetix/cameramanager/AutoFitTextureView", DoNotGenerateAcw = true)]
    public partial class AutoFitTextureView : global::Android.Views.View
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/valtetix/cameramanager/AutoFitTextureView", typeof(AutoFitTextureView));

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
        /// Called to wrap a Java view that already exists; with no public constructor in this file,
        /// C# code receives such views rather than building them, and transfer sets who owns the
        /// JNI reference.
        /// </summary>
        protected AutoFitTextureView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
