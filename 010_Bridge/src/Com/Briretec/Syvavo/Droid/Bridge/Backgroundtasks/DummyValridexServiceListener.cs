/*
 * Turns Java listener callbacks into .NET events. The implementor is a Java-visible object: when
 * Java calls OnFail or OnSuccess, it raises OnFailHandler or OnSuccessHandler with the stored
 * sender and an args object. Those args carry the response code or token and are read-only once
 * built.
 */
using Java.Interop;
using System;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    public class FailEventArgs : EventArgs
    {
        private int responseCode;

        public FailEventArgs(int responseCode)
        {
            this.responseCode = responseCode;
        }

        public int ResponseCode { get => responseCode; }
    }

    public class SuccessEventArgs : EventArgs
    {
        private string token;

        public SuccessEventArgs(string token)
        {
            this.token = token;
        }

        public string Token { get => token; }
    }

    [global::Android.Runtime.Register("mono/com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListenerImplementor")]
    sealed class IValridexTokenServiceListenerImplementor : global::Java.Lang.Object, IValridexTokenServiceListener
    {
        object sender;

        /// <summary>
        /// Creates the Java side through the registered mono/... class with its no-argument
        /// constructor; sender is stored to be passed as the event source.
        /// </summary>
        public IValridexTokenServiceListenerImplementor(object sender)
            : base(
            global::Android.Runtime.JNIEnv.StartCreateInstance("mono/com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListenerImplementor", "()V"),
            global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
        {
            // Runs only after the base constructor has taken the local reference, so the Java
            // constructor finds this peer already bound.
            global::Android.Runtime.JNIEnv.FinishCreateInstance(((global::Java.Lang.Object)this).Handle, "()V");
            this.sender = sender;

        }

        public System.EventHandler<FailEventArgs> OnFailHandler;
        public void OnFail(int responseCode)
        {
            // Reading the handler into a local first means a handler removed between the null
            // check and the call cannot cause a null invocation.
            EventHandler<FailEventArgs> cb = OnFailHandler;
            if (cb != null)
                cb(sender, new FailEventArgs(responseCode));
        }

        public System.EventHandler<SuccessEventArgs> OnSuccessHandler;
        public void OnSuccess(string token)
        {
            EventHandler<SuccessEventArgs> cb = OnSuccessHandler;
            if (cb != null)
                cb(sender, new SuccessEventArgs(token));
        }

        /// <summary>
        /// True only when both handler fields are null, meaning a callback would reach no
        /// subscriber.
        /// </summary>
        internal static bool __IsEmpty(IValridexTokenServiceListenerImplementor value)
        {
            return value.OnFailHandler == null && value.OnSuccessHandler == null;
        }
    }
}
