using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    // Second copy of IValridexTokenServiceListener: the one in IValridexTokenServiceListenerListener.cs, with its Java connectors, is built; this one stays out.
#if DUPLICATE_COPY
    /// <summary>
    /// Java callback for the token request. onFail gets an int response code, and onSuccess gets
    /// the token string.
    /// </summary>
    [global::Android.Runtime.Register("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener", DoNotGenerateAcw = true)]
    public interface IValridexTokenServiceListener : IJavaObject, IDisposable
    {
        [global::Android.Runtime.Register("onFail", "(I)V", "")]
        void OnFail(int responseCode);

        [global::Android.Runtime.Register("onSuccess", "(Ljava/lang/String;)V", "")]
        void OnSuccess(string token);
    }
#endif

    /// <summary>
    /// Wraps a Java object that implements the listener but has no managed peer, forwarding each
    /// call through JNI.
    /// </summary>
    [global::Android.Runtime.Register("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener", DoNotGenerateAcw = true)]
    internal class IValridexTokenServiceListenerInvoker : Java.Lang.Object, IValridexTokenServiceListener
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/briretec/syvavo/droid/bridge/backgroundtasks/ValridexTokenServiceListener", typeof(IValridexTokenServiceListenerInvoker));

        #region Static Exports Mappings

        /// <summary>
        /// The interface class, used by Validate. This is not the per-instance class_ref field
        /// below.
        /// </summary>
        static IntPtr java_class_ref { get { return _members.JniPeerType.PeerReference.Handle; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers { get { return _members; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass { get { return class_ref; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType { get { return _members.ManagedPeerType; } }

        public static IValridexTokenServiceListener GetObject(IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IValridexTokenServiceListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Rejects handles whose object does not implement the listener, before the base
            // constructor takes the reference.
            if (!Android.Runtime.JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        Android.Runtime.JNIEnv.GetClassNameFromInstance(handle), "com.briretec.syvavo.droid.bridge.backgroundtasks.ValridexTokenServiceListener"));
            return handle;
        }

        #endregion Static Exports Mappings

        protected override void Dispose(bool disposing)
        {
            // Releases the global class reference taken in the constructor. Zeroing it makes a
            // repeated Dispose skip the delete.
            if (this.class_ref != IntPtr.Zero)
                Android.Runtime.JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;

            base.Dispose(disposing);
        }

        private IntPtr class_ref;

        public IValridexTokenServiceListenerInvoker(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // A local reference is valid only for the current JNI frame. It is promoted to a
            // global one because the class is reused in later calls.
            IntPtr local_ref = Android.Runtime.JNIEnv.GetObjectClass(Handle);
            this.class_ref = Android.Runtime.JNIEnv.NewGlobalRef(local_ref);
            Android.Runtime.JNIEnv.DeleteLocalRef(local_ref);
        }

        /// <summary>
        /// Cached in a static field so the delegate is built once and stays reachable while Java
        /// holds the native entry.
        /// </summary>
        private static Delegate cb_onFail_I;
#pragma warning disable 0169
        static Delegate GetOnFail_IHandler()
        {
            if (cb_onFail_I == null)
                cb_onFail_I = Android.Runtime.JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, int>)n_OnFail_I);
            return cb_onFail_I;
        }

        /// <summary>
        /// Called from Java. DoNotTransfer because the Java caller still owns the reference to
        /// this.
        /// </summary>
        static void n_OnFail_I(IntPtr jnienv, IntPtr native__this, int responseCode)
        {
            var mthis = Java.Lang.Object.GetObject<IValridexTokenServiceListener>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            mthis.OnFail(responseCode);
        }
#pragma warning restore 0169

        IntPtr id_onFail_I;
        public unsafe void OnFail(int responseCode)
        {
            // The method ID is looked up once per instance, against the object's runtime class.
            if (id_onFail_I == IntPtr.Zero)
                id_onFail_I = Android.Runtime.JNIEnv.GetMethodID(class_ref, "onFail", "(I)V");
            Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[1];
            __args[0] = new Android.Runtime.JValue(responseCode);
            Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onFail_I, __args);
        }

        private static Delegate cb_onSuccess_Ljava_lang_String_;
#pragma warning disable 0169
        static Delegate GetOnSuccess_Ljava_lang_String_Handler()
        {
            if (cb_onSuccess_Ljava_lang_String_ == null)
                cb_onSuccess_Ljava_lang_String_ = Android.Runtime.JNINativeWrapper.CreateDelegate((Action<IntPtr, IntPtr, IntPtr>)n_OnSuccess_Ljava_lang_String_);
            return cb_onSuccess_Ljava_lang_String_;
        }

        static void n_OnSuccess_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_token)
        {
            var mthis = Java.Lang.Object.GetObject<IValridexTokenServiceListener>(jnienv, native__this, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Copies the token without freeing Java's reference, which belongs to the caller.
            var token = Android.Runtime.JNIEnv.GetString(native_token, Android.Runtime.JniHandleOwnership.DoNotTransfer);
            mthis.OnSuccess(token);
        }
#pragma warning restore 0169

        IntPtr id_onSuccess_Ljava_lang_String_;
        public unsafe void OnSuccess(string token)
        {
            if (id_onSuccess_Ljava_lang_String_ == IntPtr.Zero)
                id_onSuccess_Ljava_lang_String_ = Android.Runtime.JNIEnv.GetMethodID(class_ref, "onSuccess", "(Ljava/lang/String;)V");
            IntPtr native_token = Android.Runtime.JNIEnv.NewString(token);
            Android.Runtime.JValue* __args = stackalloc Android.Runtime.JValue[1];
            __args[0] = new Android.Runtime.JValue(native_token);
            Android.Runtime.JNIEnv.CallVoidMethod(Handle, id_onSuccess_Ljava_lang_String_, __args);
            // Frees the token string only after Java has received it.
            Android.Runtime.JNIEnv.DeleteLocalRef(native_token);
        }
    }
}
