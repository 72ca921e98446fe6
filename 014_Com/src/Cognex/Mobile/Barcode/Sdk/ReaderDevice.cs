/*
 * Binds the Java reader-device class along with its availability enum and three listener
 * interfaces. A device comes from the static GetPhoneCameraDevice. The instance methods then set
 * its listener, enable symbologies, connect, disconnect, and start or stop scanning, each by a
 * direct nonvirtual call into Java through the class's peer-member table. Events travel the other
 * way: Java calls the static n_ handlers, which wrap the incoming handles and forward the call to
 * the managed listener. Each Invoker class does the reverse, wrapping a Java listener that has no
 * managed peer so managed code can call it through JNI.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Mobile.Barcode.Sdk
{
    /// <summary>
    /// A barcode reader: here the phone camera wrapped by the Cognex SDK, which enables symbologies, connects, scans and reports to its listener.
    /// </summary>
    [Register("com/cognex/mobile/barcode/sdk/ReaderDevice", DoNotGenerateAcw = true)]
    public partial class ReaderDevice : Java.Lang.Object
    {
        /// <summary>
        /// Shared by every bound member of ReaderDevice. The nested enum and the invokers each keep
        /// their own table for their own Java class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReaderDevice", typeof(ReaderDevice));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// The runtime reads these three overrides to pair the wrapper with the Java class and the
        /// managed type this binding stands for.
        /// </summary>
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
        /// Used by the runtime, for example when GetPhoneCameraDevice or a callback hands back a
        /// Java device.
        /// </summary>
        protected ReaderDevice(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        /// <summary>
        /// Wraps the phone's camera as a reader that shows its preview in the container. The
        /// licence key is checked by the SDK when the device connects.
        /// </summary>
        [Register("getPhoneCameraDevice", "(Landroid/content/Context;IILandroid/view/ViewGroup;Ljava/lang/String;)Lcom/cognex/mobile/barcode/sdk/ReaderDevice;", "")]
        public static unsafe ReaderDevice GetPhoneCameraDevice(global::Android.Content.Context context, int cameraMode, int previewOptions, global::Android.Views.ViewGroup container, string licenseKey)
        {
            // The key is the Java method name followed by its JNI signature: a Context, two ints,
            // a ViewGroup and a String go in, and a ReaderDevice comes out.
            const string __id = "getPhoneCameraDevice.(Landroid/content/Context;IILandroid/view/ViewGroup;Ljava/lang/String;)Lcom/cognex/mobile/barcode/sdk/ReaderDevice;";
            // The key becomes a Java local reference before the try block. Because of that, the
            // finally block below deletes it whether the Java call returns or throws.
            IntPtr native_licenseKey = JNIEnv.NewString(licenseKey);
            try
            {
                // Five slots in the same order as the signature. Getting the order wrong would
                // pass the wrong value to a parameter of matching JNI kind.
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                // A null context is sent as a zero handle, which Java sees as null. The same rule
                // applies to the container below. The two int values are passed through unchanged.
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(cameraMode);
                __args[2] = new JniArgumentValue(previewOptions);
                __args[3] = new JniArgumentValue(container == null ? IntPtr.Zero : container.Handle);
                __args[4] = new JniArgumentValue(native_licenseKey);
                // This is a static call, so no instance goes in. The returned local reference is
                // then owned by the new wrapper, and a Java null yields a null device.
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return GetObject<ReaderDevice>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Frees the key's local reference in every case, since local references otherwise
                // stay held until the enclosing JNI frame ends.
                JNIEnv.DeleteLocalRef(native_licenseKey);
                // Keeps both managed wrappers reachable until the Java call has finished. Without
                // this, a collection during the call could release the handles that were passed to
                // it.
                GC.KeepAlive(context);
                GC.KeepAlive(container);
            }
        }

        /// <summary>
        /// Asks Java on each call and wraps the returned constant, which is one of the Availability
        /// values.
        /// </summary>
        [Register("getAvailability", "()Lcom/cognex/mobile/barcode/sdk/ReaderDevice$Availability;", "")]
        public unsafe Availability GetAvailability()
        {
            const string __id = "getAvailability.()Lcom/cognex/mobile/barcode/sdk/ReaderDevice$Availability;";
            JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return GetObject<Availability>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Read from Java on each access and returned as the wrapper type from the Dataman
        /// namespace, not one from this namespace.
        /// </summary>
        public unsafe global::Com.Cognex.Dataman.Sdk.ConnectionState ConnectionState
        {
            [Register("getConnectionState", "()Lcom/cognex/dataman/sdk/ConnectionState;", "")]
            get
            {
                const string __id = "getConnectionState.()Lcom/cognex/dataman/sdk/ConnectionState;";
                JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return GetObject<global::Com.Cognex.Dataman.Sdk.ConnectionState>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Only the listener's Java handle crosses to Java, so a managed listener has to be a
        /// Java-backed object. A null listener is sent as Java null.
        /// </summary>
        [Register("connect", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener;)V", "")]
        public unsafe void Connect(IOnConnectionCompletedListener listener)
        {
            const string __id = "connect.(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            // The call is nonvirtual, like every instance call here. It always runs the
            // ReaderDevice Java implementation, even on a subclass instance.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Takes no arguments, so the argument pointer is null.
        /// </summary>
        [Register("disconnect", "()V", "")]
        public unsafe void Disconnect()
        {
            const string __id = "disconnect.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Hands Java the listener's handle. Java's callbacks to it then enter managed code through
        /// the n_ handlers named in IReaderDeviceListener's Register attributes.
        /// </summary>
        [Register("setReaderDeviceListener", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$ReaderDeviceListener;)V", "")]
        public unsafe void SetReaderDeviceListener(IReaderDeviceListener listener)
        {
            const string __id = "setReaderDeviceListener.(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$ReaderDeviceListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Three arguments in signature order: the symbology's handle, the flag as a JNI boolean,
        /// then the listener's handle. Null objects are sent as Java null.
        /// </summary>
        [Register("setSymbologyEnabled", "(Lcom/cognex/mobile/barcode/sdk/Symbology;ZLcom/cognex/mobile/barcode/sdk/ReaderDevice$OnSymbologyListener;)V", "")]
        public unsafe void SetSymbologyEnabled(Symbology symbology, bool enable, IOnSymbologyListener listener)
        {
            const string __id = "setSymbologyEnabled.(Lcom/cognex/mobile/barcode/sdk/Symbology;ZLcom/cognex/mobile/barcode/sdk/ReaderDevice$OnSymbologyListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(symbology == null ? IntPtr.Zero : symbology.Handle);
            __args[1] = new JniArgumentValue(enable);
            __args[2] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

        /// <summary>
        /// Starts scanning on the Java device. Results come back through the listener set with
        /// SetReaderDeviceListener, in OnReadResultReceived.
        /// </summary>
        [Register("startScanning", "()V", "")]
        public unsafe void StartScanning()
        {
            const string __id = "startScanning.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Like StartScanning, this takes no arguments and returns nothing; it only forwards the
        /// call to Java.
        /// </summary>
        [Register("stopScanning", "()V", "")]
        public unsafe void StopScanning()
        {
            const string __id = "stopScanning.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }

        /// <summary>
        /// Whether the reader can be used now.
        /// </summary>
        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$Availability", DoNotGenerateAcw = true)]
        public sealed class Availability : Java.Lang.Enum
        {
            /// <summary>
            /// Each of the three getters reads its Java static field again and wraps it. Java enum
            /// constants are single objects, so compare values with Equals against these
            /// properties.
            /// </summary>
            [Register("AVAILABLE")]
            public static Availability Available
            {
                get { return GetObject<Availability>(_members.StaticFields.GetObjectValue("AVAILABLE.Lcom/cognex/mobile/barcode/sdk/ReaderDevice$Availability;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Register("UNAVAILABLE")]
            public static Availability Unavailable
            {
                get { return GetObject<Availability>(_members.StaticFields.GetObjectValue("UNAVAILABLE.Lcom/cognex/mobile/barcode/sdk/ReaderDevice$Availability;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            [Register("UNKNOWN")]
            public static Availability Unknown
            {
                get { return GetObject<Availability>(_members.StaticFields.GetObjectValue("UNKNOWN.Lcom/cognex/mobile/barcode/sdk/ReaderDevice$Availability;").Handle, JniHandleOwnership.TransferLocalRef); }
            }

            /// <summary>
            /// Keyed to the nested class name with $, which is how JNI writes inner classes.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReaderDevice$Availability", typeof(Availability));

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
            /// Internal, as with the other enum wrappers: only Java constants are ever wrapped.
            /// </summary>
            internal Availability(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        /// <summary>
        /// Receives the reader's connection and availability changes and its read results.
        /// </summary>
        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$ReaderDeviceListener", "", "Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IReaderDeviceListenerInvoker")]
        public interface IReaderDeviceListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The third Register argument names a static handler getter and its class. The runtime
            /// calls that getter to obtain the native callback when Java invokes this method on a
            /// managed implementation.
            /// </summary>
            [Register("onAvailabilityChanged", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;)V", "GetOnAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Handler:Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IReaderDeviceListenerInvoker, XamarinDataManLibrary")]
            void OnAvailabilityChanged(ReaderDevice reader);

            [Register("onConnectionStateChanged", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;)V", "GetOnConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Handler:Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IReaderDeviceListenerInvoker, XamarinDataManLibrary")]
            void OnConnectionStateChanged(ReaderDevice reader);

            /// <summary>
            /// Both arguments arrive as wrappers around the references Java passed in for this
            /// call.
            /// </summary>
            [Register("onReadResultReceived", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Lcom/cognex/mobile/barcode/sdk/ReadResults;)V", "GetOnReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_Handler:Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IReaderDeviceListenerInvoker, XamarinDataManLibrary")]
            void OnReadResultReceived(ReaderDevice reader, ReadResults results);
        }

        /// <summary>
        /// Wraps a Java object that implements ReaderDeviceListener but has no managed peer. The
        /// interface's Register attribute names this class.
        /// </summary>
        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$ReaderDeviceListener", DoNotGenerateAcw = true)]
        internal class IReaderDeviceListenerInvoker : Java.Lang.Object, IReaderDeviceListener
        {
            /// <summary>
            /// Keyed to the listener interface, not to any class that implements it; Validate
            /// checks incoming objects against this class.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReaderDevice$ReaderDeviceListener", typeof(IReaderDeviceListenerInvoker));

            static IntPtr java_class_ref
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
                // Returns the per-instance class_ref, which is the wrapped object's runtime class.
                // It does not return the interface class that _members holds.
                get { return class_ref; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// A global reference to the wrapped object's own Java class. It is set in the
            /// constructor, used for method lookups, and freed in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// A typed entry point over the generic GetObject, for code that has a raw listener
            /// handle; transfer states who owns the handle afterwards.
            /// </summary>
            public static IReaderDeviceListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IReaderDeviceListener>(handle, transfer);
            }

            static IntPtr Validate(IntPtr handle)
            {
                // Runs inside the constructor's base-call argument. An object that is not a
                // ReaderDeviceListener therefore throws InvalidCastException before any wrapper
                // exists, and the message names the object's actual Java class.
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.cognex.mobile.barcode.sdk.ReaderDevice.ReaderDeviceListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the global class reference once and then zeroes the field, so a second
            /// Dispose skips the delete. The base class releases the object handle afterwards.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IReaderDeviceListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // GetObjectClass returns a local reference, which is valid only in the current JNI
                // frame. Promoting it to a global reference lets later calls use it, and the local
                // reference is then dropped.
                IntPtr local_ref = JNIEnv.GetObjectClass(((IJavaObject)this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            /// <summary>
            /// Holds the Java-to-managed delegate in a static field so that it stays reachable for
            /// as long as Java may call through it.
            /// </summary>
            static Delegate cb_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_;
#pragma warning disable 0169
            static Delegate GetOnAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Handler()
            {
                // Built on the first request only; later requests return the same delegate. Its
                // delegate type has to match the n_ method's three IntPtr parameters and void
                // return.
                if (cb_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ == null)
                    cb_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_);
                return cb_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_;
            }

            /// <summary>
            /// Java calls this. GetObject with jnienv finds the managed listener behind
            /// native__this, and DoNotTransfer leaves both references owned by Java.
            /// </summary>
            static void n_OnAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_reader)
            {
                IReaderDeviceListener __this = GetObject<IReaderDeviceListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ReaderDevice reader = GetObject<ReaderDevice>(native_reader, JniHandleOwnership.DoNotTransfer);
                // Forwards to the managed implementation unchanged. An exception thrown there goes
                // through the wrapper created by JNINativeWrapper.
                __this.OnAvailabilityChanged(reader);
            }
#pragma warning restore 0169

            /// <summary>
            /// The Java method id is looked up on first use against class_ref and kept for this
            /// instance. Zero means it has not been looked up yet.
            /// </summary>
            IntPtr id_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_;
            public unsafe void OnAvailabilityChanged(ReaderDevice reader)
            {
                // The name and signature must match the Java interface method exactly, or
                // GetMethodID finds nothing.
                if (id_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ == IntPtr.Zero)
                    id_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ = JNIEnv.GetMethodID(class_ref, "onAvailabilityChanged", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;)V");
                JValue* __args = stackalloc JValue[1];
                // A null reader is sent to Java as null.
                __args[0] = new JValue(reader == null ? IntPtr.Zero : ((Java.Lang.Object)reader).Handle);
                // Calls the wrapped Java object's own implementation through JNI. This is the
                // reverse of the n_ handler above.
                JNIEnv.CallVoidMethod(((IJavaObject)this).Handle, id_onAvailabilityChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_, __args);
            }

            static Delegate cb_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_;
#pragma warning disable 0169
            /// <summary>
            /// Follows the same pattern of building the delegate once and caching it, with its own
            /// static field so that each callback keeps its own delegate.
            /// </summary>
            static Delegate GetOnConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Handler()
            {
                if (cb_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ == null)
                    cb_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_);
                return cb_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_;
            }

            /// <summary>
            /// Forwards a connection-state change. The reader wrapper exposes the new state through
            /// its ConnectionState property, which reads it from Java.
            /// </summary>
            static void n_OnConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_(IntPtr jnienv, IntPtr native__this, IntPtr native_reader)
            {
                IReaderDeviceListener __this = GetObject<IReaderDeviceListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ReaderDevice reader = GetObject<ReaderDevice>(native_reader, JniHandleOwnership.DoNotTransfer);
                __this.OnConnectionStateChanged(reader);
            }
#pragma warning restore 0169

            /// <summary>
            /// Looked up once for each invoker instance and reused by every later call.
            /// </summary>
            IntPtr id_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_;
            public unsafe void OnConnectionStateChanged(ReaderDevice reader)
            {
                if (id_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ == IntPtr.Zero)
                    id_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_ = JNIEnv.GetMethodID(class_ref, "onConnectionStateChanged", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;)V");
                JValue* __args = stackalloc JValue[1];
                __args[0] = new JValue(reader == null ? IntPtr.Zero : ((Java.Lang.Object)reader).Handle);
                // Passes one argument, the reader handle, and expects nothing back.
                JNIEnv.CallVoidMethod(((IJavaObject)this).Handle, id_onConnectionStateChanged_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_, __args);
            }

            static Delegate cb_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_;
#pragma warning disable 0169
            static Delegate GetOnReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_Handler()
            {
                // Built once. Its delegate type matches the four IntPtr parameters of the handler
                // below: JNIEnv, this, reader and results.
                if (cb_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_ == null)
                    cb_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_);
                return cb_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_;
            }

            static void n_OnReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_(IntPtr jnienv, IntPtr native__this, IntPtr native_reader, IntPtr native_results)
            {
                IReaderDeviceListener __this = GetObject<IReaderDeviceListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ReaderDevice reader = GetObject<ReaderDevice>(native_reader, JniHandleOwnership.DoNotTransfer);
                // The results wrapper shares the reference Java passed. Count and GetResultAt then
                // query that Java object directly.
                ReadResults results = GetObject<ReadResults>(native_results, JniHandleOwnership.DoNotTransfer);
                __this.OnReadResultReceived(reader, results);
            }
#pragma warning restore 0169

            IntPtr id_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_;
            public unsafe void OnReadResultReceived(ReaderDevice reader, ReadResults results)
            {
                if (id_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_ == IntPtr.Zero)
                    id_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_ = JNIEnv.GetMethodID(class_ref, "onReadResultReceived", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Lcom/cognex/mobile/barcode/sdk/ReadResults;)V");
                // Two slots in signature order, reader then results, each sent as Java null when
                // null.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(reader == null ? IntPtr.Zero : ((Java.Lang.Object)reader).Handle);
                __args[1] = new JValue(results == null ? IntPtr.Zero : ((Java.Lang.Object)results).Handle);
                JNIEnv.CallVoidMethod(((IJavaObject)this).Handle, id_onReadResultReceived_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_ReadResults_, __args);
            }
        }

        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener", "", "Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IOnConnectionCompletedListenerInvoker")]
        public interface IOnConnectionCompletedListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// A zero error handle wraps to a null Throwable, so a null error means Java passed no
            /// error object.
            /// </summary>
            [Register("onConnectionCompleted", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Ljava/lang/Throwable;)V", "GetOnConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_Handler:Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IOnConnectionCompletedListenerInvoker, XamarinDataManLibrary")]
            void OnConnectionCompleted(ReaderDevice reader, Java.Lang.Throwable error);
        }

        /// <summary>
        /// Wraps a Java object that implements OnConnectionCompletedListener but has no managed peer. The
        /// interface's Register attribute names this class.
        /// </summary>
        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener", DoNotGenerateAcw = true)]
        internal class IOnConnectionCompletedListenerInvoker : Java.Lang.Object, IOnConnectionCompletedListener
        {
            /// <summary>
            /// Has the same shape as IReaderDeviceListenerInvoker, for the connection-completed
            /// listener, which has one method.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener", typeof(IOnConnectionCompletedListenerInvoker));

            static IntPtr java_class_ref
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
                get { return class_ref; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// A global reference to the wrapped object's class, used by the GetMethodID call in
            /// OnConnectionCompleted and released in Dispose.
            /// </summary>
            IntPtr class_ref;

            public static IOnConnectionCompletedListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IOnConnectionCompletedListener>(handle, transfer);
            }

            static IntPtr Validate(IntPtr handle)
            {
                // Rejects a handle whose object does not implement the Java listener, before the
                // base constructor runs.
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.cognex.mobile.barcode.sdk.ReaderDevice.OnConnectionCompletedListener"));
                return handle;
            }

            /// <summary>
            /// Zeroing after the delete keeps a repeated Dispose from freeing the same global
            /// reference twice.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            public IOnConnectionCompletedListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                // Turns the class's local reference into a global one so it outlives this
                // constructor's JNI frame.
                IntPtr local_ref = JNIEnv.GetObjectClass(((IJavaObject)this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate cb_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_;
#pragma warning disable 0169
            static Delegate GetOnConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_Handler()
            {
                // Built on the first request and cached. Its delegate type matches the four IntPtr
                // parameters of the handler below.
                if (cb_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_ == null)
                    cb_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_OnConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_);
                return cb_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_;
            }

            static void n_OnConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_reader, IntPtr native_error)
            {
                IOnConnectionCompletedListener __this = GetObject<IOnConnectionCompletedListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ReaderDevice reader = GetObject<ReaderDevice>(native_reader, JniHandleOwnership.DoNotTransfer);
                // A zero error handle from Java wraps to null.
                Java.Lang.Throwable error = GetObject<Java.Lang.Throwable>(native_error, JniHandleOwnership.DoNotTransfer);
                __this.OnConnectionCompleted(reader, error);
            }
#pragma warning restore 0169

            /// <summary>
            /// Like the other method ids, it stays zero until the first managed call looks it up.
            /// </summary>
            IntPtr id_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_;
            public unsafe void OnConnectionCompleted(ReaderDevice reader, Java.Lang.Throwable error)
            {
                if (id_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_ == IntPtr.Zero)
                    id_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_ = JNIEnv.GetMethodID(class_ref, "onConnectionCompleted", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Ljava/lang/Throwable;)V");
                // Two slots in signature order: reader, then error. Each is sent as Java null when
                // null.
                JValue* __args = stackalloc JValue[2];
                __args[0] = new JValue(reader == null ? IntPtr.Zero : ((Java.Lang.Object)reader).Handle);
                __args[1] = new JValue(error == null ? IntPtr.Zero : error.Handle);
                JNIEnv.CallVoidMethod(((IJavaObject)this).Handle, id_onConnectionCompleted_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Ljava_lang_Throwable_, __args);
            }
        }

        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$OnSymbologyListener", "", "Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IOnSymbologyListenerInvoker")]
        public interface IOnSymbologyListener : IJavaObject, IDisposable, IJavaPeerable
        {
            /// <summary>
            /// The Java signature takes a boxed java.lang.Boolean, while the managed method takes a
            /// bool. The invoker converts between them in both directions.
            /// </summary>
            [Register("onSymbologyEnabled", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Lcom/cognex/mobile/barcode/sdk/Symbology;Ljava/lang/Boolean;Ljava/lang/Throwable;)V", "GetOnSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_Handler:Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IOnSymbologyListenerInvoker, XamarinDataManLibrary")]
            void OnSymbologyEnabled(ReaderDevice reader, Symbology symbology, bool enabled, Java.Lang.Throwable error);
        }

        /// <summary>
        /// Wraps a Java object that implements OnSymbologyListener but has no managed peer. The
        /// interface's Register attribute names this class.
        /// </summary>
        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$OnSymbologyListener", DoNotGenerateAcw = true)]
        internal class IOnSymbologyListenerInvoker : Java.Lang.Object, IOnSymbologyListener
        {
            /// <summary>
            /// Has the same shape as the other invokers, for the symbology listener.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReaderDevice$OnSymbologyListener", typeof(IOnSymbologyListenerInvoker));

            static IntPtr java_class_ref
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
                get { return class_ref; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// A global reference to the wrapped object's class, created in the constructor and
            /// deleted in Dispose.
            /// </summary>
            IntPtr class_ref;

            public static IOnSymbologyListener GetObject(IntPtr handle, JniHandleOwnership transfer)
            {
                return GetObject<IOnSymbologyListener>(handle, transfer);
            }

            static IntPtr Validate(IntPtr handle)
            {
                // Throws before wrapping if the object does not implement OnSymbologyListener.
                if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                    throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.cognex.mobile.barcode.sdk.ReaderDevice.OnSymbologyListener"));
                return handle;
            }

            protected override void Dispose(bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    JNIEnv.DeleteGlobalRef(this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose(disposing);
            }

            /// <summary>
            /// Validate runs first, then the class reference is promoted to a global one as in the
            /// other invokers.
            /// </summary>
            public IOnSymbologyListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
            {
                IntPtr local_ref = JNIEnv.GetObjectClass(((IJavaObject)this).Handle);
                this.class_ref = JNIEnv.NewGlobalRef(local_ref);
                JNIEnv.DeleteLocalRef(local_ref);
            }

            static Delegate cb_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_;
#pragma warning disable 0169
            static Delegate GetOnSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_Handler()
            {
                // Built once. Its delegate type matches the handler's six IntPtr parameters:
                // JNIEnv, this and four object handles.
                if (cb_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_ == null)
                    cb_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLLL_V)n_OnSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_);
                return cb_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_;
            }

            /// <summary>
            /// All four object arguments arrive as handles, including the boxed flag.
            /// </summary>
            static void n_OnSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_(IntPtr jnienv, IntPtr native__this, IntPtr native_reader, IntPtr native_symbology, IntPtr native_enabled, IntPtr native_error)
            {
                IOnSymbologyListener __this = GetObject<IOnSymbologyListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                ReaderDevice reader = GetObject<ReaderDevice>(native_reader, JniHandleOwnership.DoNotTransfer);
                Symbology symbology = GetObject<Symbology>(native_symbology, JniHandleOwnership.DoNotTransfer);
                // Unboxes the Java Boolean by calling its booleanValue method. A null Boolean is
                // read as false instead of being dereferenced. For example, Boolean.TRUE gives
                // true, and a zero handle gives false without any Java call.
                bool enabled = native_enabled != IntPtr.Zero && JNIEnv.CallBooleanMethod(native_enabled, JNIEnv.GetMethodID(JNIEnv.FindClass("java/lang/Boolean"), "booleanValue", "()Z"));
                Java.Lang.Throwable error = GetObject<Java.Lang.Throwable>(native_error, JniHandleOwnership.DoNotTransfer);
                // Forwards to the managed listener with the flag already converted to a bool.
                __this.OnSymbologyEnabled(reader, symbology, enabled, error);
            }
#pragma warning restore 0169

            /// <summary>
            /// Looked up on first use and reused for later calls on this instance.
            /// </summary>
            IntPtr id_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_;
            public unsafe void OnSymbologyEnabled(ReaderDevice reader, Symbology symbology, bool enabled, Java.Lang.Throwable error)
            {
                if (id_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_ == IntPtr.Zero)
                    id_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_ = JNIEnv.GetMethodID(class_ref, "onSymbologyEnabled", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Lcom/cognex/mobile/barcode/sdk/Symbology;Ljava/lang/Boolean;Ljava/lang/Throwable;)V");
                // Boxes the bool through Boolean.valueOf to fit the Java signature. For example,
                // true becomes a local reference to a Boolean holding true.
                IntPtr native_enabled = JNIEnv.CallStaticObjectMethod(JNIEnv.FindClass("java/lang/Boolean"), JNIEnv.GetStaticMethodID(JNIEnv.FindClass("java/lang/Boolean"), "valueOf", "(Z)Ljava/lang/Boolean;"), new JValue(enabled));
                JValue* __args = stackalloc JValue[4];
                __args[0] = new JValue(reader == null ? IntPtr.Zero : ((Java.Lang.Object)reader).Handle);
                __args[1] = new JValue(symbology == null ? IntPtr.Zero : ((Java.Lang.Object)symbology).Handle);
                // The boxed flag goes in the third slot, after reader and symbology, matching the
                // signature order.
                __args[2] = new JValue(native_enabled);
                __args[3] = new JValue(error == null ? IntPtr.Zero : error.Handle);
                JNIEnv.CallVoidMethod(((IJavaObject)this).Handle, id_onSymbologyEnabled_Lcom_cognex_mobile_barcode_sdk_ReaderDevice_Lcom_cognex_mobile_barcode_sdk_Symbology_Ljava_lang_Boolean_Ljava_lang_Throwable_, __args);
                // Frees the boxed flag only after CallVoidMethod returns, because Java reads it
                // during the call.
                JNIEnv.DeleteLocalRef(native_enabled);
            }
        }
    }
}
