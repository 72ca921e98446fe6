/*
 * Managed peer for a Java AsyncTask that is built from a Credential and a listener. The public
 * constructor creates the Java object and binds it to this instance. DoInBackground sends its
 * argument array to the Java doInBackground and wraps the result. The listener passed in is the
 * channel through which the Java task can report back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using Com.Valridex.Acuantcommon.Model;
using Java.Interop;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    [Register("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenService", DoNotGenerateAcw = true)]
    public sealed partial class ValridexTokenService : AsyncTask
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenService", typeof(ValridexTokenService));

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
        /// Adopts an existing Java task object rather than creating one.
        /// </summary>
        internal ValridexTokenService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/valridex/acuantcommon/model/Credential;Lcom/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener;)V", "")]
        public unsafe ValridexTokenService(Credential credential, IValridexTokenServiceListener listener) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Handle is already set when this peer is being made for a Java object that exists, so
            // a second Java instance must not be created.
            if (Handle != IntPtr.Zero)
                return;

            const string signature = "(Lcom/valridex/acuantcommon/model/Credential;Lcom/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener;)V";
            try
            {
                // Null arguments go across as IntPtr.Zero, which Java sees as null.
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                args[0] = new JniArgumentValue(credential == null ? IntPtr.Zero : credential.Handle);
                args[1] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
                // The Java object is allocated, bound to this peer by SetHandle, and only then
                // constructed by FinishCreateInstance; this order lets the Java constructor reach
                // a peer that is already bound.
                var reference = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps both managed wrappers, and so their handles, from being collected before
                // the JNI call has finished with them.
                GC.KeepAlive(credential);
                GC.KeepAlive(listener);
            }
        }

        [Register("doInBackground", "([Ljava/lang/Object;)Ljava/lang/Object;", "")]
        protected override unsafe Java.Lang.Object DoInBackground(params Java.Lang.Object[] objects)
        {
            // Copies the managed array into a new Java array holding a local reference per
            // element.
            IntPtr nativeObjects = JNIEnv.NewArray<Java.Lang.Object>(objects);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeObjects);
                // The abstract-method invoke dispatches virtually, so the doInBackground of the
                // object's actual Java class runs.
                var result = _members.InstanceMethods.InvokeAbstractObjectMethod("doInBackground.([Ljava/lang/Object;)Ljava/lang/Object;", this, args);
                // The result's local reference passes to the returned wrapper, which then owns it.
                return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Elements Java changed are copied back into objects before the local array
                // reference is freed; when objects is null, neither step runs.
                if (objects != null)
                {
                    JNIEnv.CopyArray<Java.Lang.Object>(nativeObjects, objects);
                    JNIEnv.DeleteLocalRef(nativeObjects);
                }
                GC.KeepAlive(objects);
            }
        }
    }
}
