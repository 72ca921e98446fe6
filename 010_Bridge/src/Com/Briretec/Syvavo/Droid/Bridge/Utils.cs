/*
 * Managed peers for a Java Utils class and its nested Companion, whose methods build error
 * messages and show or dismiss Android dialogs. Each Companion method turns its strings into Java
 * local references and packs handles into a stack array, with null objects passed as IntPtr.Zero.
 * It then calls the Java method non-virtually and converts the result. In finally it deletes the
 * string references and keeps the object arguments alive until the call is over. Utils itself adds
 * only a no-argument constructor.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Com.Valridex.Acuantcommon.Model;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Activity = Android.App.Activity;

namespace Com.Briretec.Syvavo.Droid.Bridge
{
    [Register("com/briretec/syvavo/droid/bridge/Utils", DoNotGenerateAcw = true)]
    public sealed partial class Utils : Java.Lang.Object
    {
        /// <summary>
        /// Looked up by JNI name; the nested Companion has its own separate _members for the
        /// Utils$Companion class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briretec/syvavo/droid/bridge/Utils", typeof(Utils));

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
        /// Adopts an existing Java Utils object; used when Java hands one over rather than .NET
        /// creating it.
        /// </summary>
        internal Utils(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe Utils() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when Handle is already set, which happens when this peer is built for
            // a Java object that already exists.
            if (Handle != IntPtr.Zero)
                return;

            // Null is passed as the argument array because the "()V" constructor takes no
            // parameters.
            var reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
            // Binding the handle before FinishCreateInstance lets the Java constructor reach this
            // peer if it calls back into .NET.
            SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Wraps the nested Java class Utils$Companion; the error-message and dialog methods live
        /// here, not on Utils.
        /// </summary>
        [Register("com/briretec/syvavo/droid/bridge/Utils$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            static readonly JniPeerMembers _members = new XAPeerMembers("com/briretec/syvavo/droid/bridge/Utils$Companion", typeof(Companion));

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
            /// Only way to get a Companion: it wraps a Java instance handed over from Java, since
            /// no public constructor is declared.
            /// </summary>
            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            [Register("getErrorMessage", "(Ljava/lang/String;Lcom/valridex/acuantcommon/model/Error;)Ljava/lang/String;", "")]
            public unsafe string GetErrorMessage(string label, Error error)
            {
                // Made before the try, so finally frees it even if the call throws.
                IntPtr nativeLabel = JNIEnv.NewString(label);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeLabel);
                    args[1] = new JniArgumentValue(error == null ? IntPtr.Zero : error.Handle);
                    // The non-virtual invoke calls the method exactly as declared in
                    // Utils$Companion, skipping any override lookup.
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getErrorMessage.(Ljava/lang/String;Lcom/valridex/acuantcommon/model/Error;)Ljava/lang/String;", this, args);
                    // Reads the Java string into a .NET string and lets the local reference go,
                    // since TransferLocalRef hands ownership to GetString.
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Label reference freed here; the returned string no longer depends on it.
                    JNIEnv.DeleteLocalRef(nativeLabel);
                    // Keeps error reachable until the call has finished reading its handle.
                    GC.KeepAlive(error);
                }
            }

            /// <summary>
            /// Same flow as the Error overload; the JNI signature picks the Java method that takes
            /// a ValridexException.
            /// </summary>
            [Register("getErrorMessage", "(Ljava/lang/String;Lcom/valridex/acuantcommon/exception/ValridexException;)Ljava/lang/String;", "")]
            public unsafe string GetErrorMessage(string label, Com.Valridex.Acuantcommon.Exception.ValridexException valridexException)
            {
                IntPtr nativeLabel = JNIEnv.NewString(label);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeLabel);
                    args[1] = new JniArgumentValue(valridexException == null ? IntPtr.Zero : valridexException.Handle);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getErrorMessage.(Ljava/lang/String;Lcom/valridex/acuantcommon/exception/ValridexException;)Ljava/lang/String;", this, args);
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeLabel);
                    GC.KeepAlive(valridexException);
                }
            }

            /// <summary>
            /// Overload for any Java exception; the signature string must name java/lang/Exception
            /// or JNI resolves no method.
            /// </summary>
            [Register("getErrorMessage", "(Ljava/lang/String;Ljava/lang/Exception;)Ljava/lang/String;", "")]
            public unsafe string GetErrorMessage(string label, Java.Lang.Exception ex)
            {
                IntPtr nativeLabel = JNIEnv.NewString(label);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[2];
                    args[0] = new JniArgumentValue(nativeLabel);
                    args[1] = new JniArgumentValue(ex == null ? IntPtr.Zero : ex.Handle);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getErrorMessage.(Ljava/lang/String;Ljava/lang/Exception;)Ljava/lang/String;", this, args);
                    return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeLabel);
                    GC.KeepAlive(ex);
                }
            }

            /// <summary>
            /// No strings are converted here, so the finally block only keeps the dialog alive.
            /// </summary>
            [Register("dismissDialog", "(Landroid/app/Dialog;)V", "")]
            public unsafe void DismissDialog(Dialog dialog)
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(dialog == null ? IntPtr.Zero : dialog.Handle);
                    // The void invoke returns nothing to convert.
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("dismissDialog.(Landroid/app/Dialog;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(dialog);
                }
            }

            /// <summary>
            /// Takes two strings, so two local references are created and both must be freed in
            /// finally.
            /// </summary>
            [Register("showDialog", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)Landroid/app/AlertDialog;", "")]
            public unsafe AlertDialog ShowDialog(Activity context, string title, string message)
            {
                // Both references are made before the try: if the second NewString throws, the
                // first is never released.
                IntPtr nativeTitle = JNIEnv.NewString(title);
                IntPtr nativeMessage = JNIEnv.NewString(message);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[3];
                    args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                    args[1] = new JniArgumentValue(nativeTitle);
                    args[2] = new JniArgumentValue(nativeMessage);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("showDialog.(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)Landroid/app/AlertDialog;", this, args);
                    // Wraps the returned AlertDialog and hands its local reference to the wrapper.
                    return Java.Lang.Object.GetObject<AlertDialog>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeTitle);
                    JNIEnv.DeleteLocalRef(nativeMessage);
                    GC.KeepAlive(context);
                }
            }

            /// <summary>
            /// Same as the three-argument showDialog, plus a click listener passed as a fourth
            /// handle.
            /// </summary>
            [Register("showDialog", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;)Landroid/app/AlertDialog;", "")]
            public unsafe AlertDialog ShowDialog(Activity context, string title, string message, IDialogInterfaceOnClickListener clickListener)
            {
                IntPtr nativeTitle = JNIEnv.NewString(title);
                IntPtr nativeMessage = JNIEnv.NewString(message);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[4];
                    args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                    args[1] = new JniArgumentValue(nativeTitle);
                    args[2] = new JniArgumentValue(nativeMessage);
                    // A null listener goes across as Java null.
                    args[3] = new JniArgumentValue(clickListener == null ? IntPtr.Zero : clickListener.Handle);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("showDialog.(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;)Landroid/app/AlertDialog;", this, args);
                    return Java.Lang.Object.GetObject<AlertDialog>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeTitle);
                    JNIEnv.DeleteLocalRef(nativeMessage);
                    GC.KeepAlive(context);
                    GC.KeepAlive(clickListener);
                }
            }

            /// <summary>
            /// Seven-argument form: title, message, two button labels and a listener for each
            /// button, in the order the JNI signature gives.
            /// </summary>
            [Register("showDialog", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;)Landroid/app/AlertDialog;", "")]
            public unsafe AlertDialog ShowDialog(Activity context, string title, string message, string okButtonText, IDialogInterfaceOnClickListener okListener, string cancelButtonText, IDialogInterfaceOnClickListener cancelListener)
            {
                // Four local string references are live at once, one for each text argument.
                IntPtr nativeTitle = JNIEnv.NewString(title);
                IntPtr nativeMessage = JNIEnv.NewString(message);
                IntPtr nativeOkText = JNIEnv.NewString(okButtonText);
                IntPtr nativeCancelText = JNIEnv.NewString(cancelButtonText);
                try
                {
                    // Index order must follow the signature: 3 is the OK text, 4 its listener, 5
                    // the cancel text, 6 its listener.
                    JniArgumentValue* args = stackalloc JniArgumentValue[7];
                    args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                    args[1] = new JniArgumentValue(nativeTitle);
                    args[2] = new JniArgumentValue(nativeMessage);
                    args[3] = new JniArgumentValue(nativeOkText);
                    args[4] = new JniArgumentValue(okListener == null ? IntPtr.Zero : okListener.Handle);
                    args[5] = new JniArgumentValue(nativeCancelText);
                    args[6] = new JniArgumentValue(cancelListener == null ? IntPtr.Zero : cancelListener.Handle);
                    var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("showDialog.(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;Ljava/lang/String;Landroid/content/DialogInterface$OnClickListener;)Landroid/app/AlertDialog;", this, args);
                    return Java.Lang.Object.GetObject<AlertDialog>(result.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                    // Each of the four strings made above is deleted once; leaving one out would
                    // leak a local reference for each call.
                    JNIEnv.DeleteLocalRef(nativeTitle);
                    JNIEnv.DeleteLocalRef(nativeMessage);
                    JNIEnv.DeleteLocalRef(nativeOkText);
                    JNIEnv.DeleteLocalRef(nativeCancelText);
                    // The context and both listeners are kept alive so their handles stay valid
                    // for the whole Java call.
                    GC.KeepAlive(context);
                    GC.KeepAlive(okListener);
                    GC.KeepAlive(cancelListener);
                }
            }
        }
    }
}
