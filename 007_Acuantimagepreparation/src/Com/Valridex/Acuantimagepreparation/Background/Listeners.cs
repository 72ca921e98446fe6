/*
 * Turns the listener's two callbacks into .NET-style events. The implementor is a Java-visible
 * object: when Java calls it, it wraps the argument in an `EventArgs` and invokes the matching
 * handler with the sender it stored. `__IsEmpty` reports whether neither handler is attached.
 */
using System;
using Android.Runtime;
using Com.Valridex.Acuantimagepreparation.Model;
using Com.Valridex.Acuantcommon.Model;

namespace Com.Valridex.Acuantimagepreparation.Background
{
    public class SuccessEventArgs : EventArgs
    {
        /// <summary>
        /// Read-only to callers after construction; the value is stored as given, including null.
        /// </summary>
        public ValridexImage Image { get; private set; }

        public SuccessEventArgs (ValridexImage image)
        {
            Image = image;
        }
    }

    public class ErrorEventArgs : EventArgs
    {
        public Error Error { get; private set; }

        public ErrorEventArgs (Error error)
        {
            Error = error;
        }
    }

    /// <summary>
    /// Registered under its own Java class name, so Java code can call it through the listener
    /// interface.
    /// </summary>
    [global::Android.Runtime.Register ("mono/com/valridex/acuantimagepreparation/background/EvaluateImageListenerImplementor")]
    internal sealed class IEvaluateImageListenerImplementor : global::Java.Lang.Object, global::Com.Valridex.Acuantimagepreparation.Background.IEvaluateImageListener
    {
        object sender;

        /// <summary>
        /// Creates the Java peer in two steps, start then finish with the no-argument constructor,
        /// before `sender` is recorded.
        /// </summary>
        public IEvaluateImageListenerImplementor (object sender) : base (
            global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/valridex/acuantimagepreparation/background/EvaluateImageListenerImplementor", "()V"),
            JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            this.sender = sender;
        }

        public EventHandler<ErrorEventArgs> OnErrorHandler;

        public void OnError (global::Com.Valridex.Acuantcommon.Model.Error error)
        {
            // Reads the handler into a local once, so a handler removed between the null check and
            // the call cannot cause a null invocation.
            var __h = OnErrorHandler;
            if (__h != null)
                __h (sender, new ErrorEventArgs (error));
        }

        public EventHandler<SuccessEventArgs> OnSuccessHandler;

        public void OnSuccess (global::Com.Valridex.Acuantimagepreparation.Model.ValridexImage image)
        {
            var __h = OnSuccessHandler;
            if (__h != null)
                __h (sender, new SuccessEventArgs (image));
        }

        /// <summary>
        /// True only when both handlers are null.
        /// </summary>
        internal static bool __IsEmpty (IEvaluateImageListenerImplementor value)
        {
            return value.OnErrorHandler == null && value.OnSuccessHandler == null;
        }
    }
}
