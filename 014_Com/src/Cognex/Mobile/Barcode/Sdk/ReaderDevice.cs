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
        static readonly JniPeerMembers _members = new XAPeerMembers("com/cognex/mobile/barcode/sdk/ReaderDevice", typeof(ReaderDevice));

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
            const string __id = "getPhoneCameraDevice.(Landroid/content/Context;IILandroid/view/ViewGroup;Ljava/lang/String;)Lcom/cognex/mobile/barcode/sdk/ReaderDevice;";
            IntPtr native_licenseKey = JNIEnv.NewString(licenseKey);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                __args[1] = new JniArgumentValue(cameraMode);
                __args[2] = new JniArgumentValue(previewOptions);
                __args[3] = new JniArgumentValue(container == null ? IntPtr.Zero : container.Handle);
                __args[4] = new JniArgumentValue(native_licenseKey);
                JniObjectReference __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
                return GetObject<ReaderDevice>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_licenseKey);
                GC.KeepAlive(context);
                GC.KeepAlive(container);
            }
        }

        [Register("getAvailability", "()Lcom/cognex/mobile/barcode/sdk/ReaderDevice$Availability;", "")]
        public unsafe Availability GetAvailability()
        {
            const string __id = "getAvailability.()Lcom/cognex/mobile/barcode/sdk/ReaderDevice$Availability;";
            JniObjectReference __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
            return GetObject<Availability>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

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

        [Register("connect", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener;)V", "")]
        public unsafe void Connect(IOnConnectionCompletedListener listener)
        {
            const string __id = "connect.(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

        [Register("disconnect", "()V", "")]
        public unsafe void Disconnect()
        {
            const string __id = "disconnect.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }

        [Register("setReaderDeviceListener", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$ReaderDeviceListener;)V", "")]
        public unsafe void SetReaderDeviceListener(IReaderDeviceListener listener)
        {
            const string __id = "setReaderDeviceListener.(Lcom/cognex/mobile/barcode/sdk/ReaderDevice$ReaderDeviceListener;)V";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(listener == null ? IntPtr.Zero : listener.Handle);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
        }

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

        [Register("startScanning", "()V", "")]
        public unsafe void StartScanning()
        {
            const string __id = "startScanning.()V";
            _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, null);
        }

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
            [Register("onAvailabilityChanged", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;)V", "")]
            void OnAvailabilityChanged(ReaderDevice reader);

            [Register("onConnectionStateChanged", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;)V", "")]
            void OnConnectionStateChanged(ReaderDevice reader);

            [Register("onReadResultReceived", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Lcom/cognex/mobile/barcode/sdk/ReadResults;)V", "")]
            void OnReadResultReceived(ReaderDevice reader, ReadResults results);
        }

        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$OnConnectionCompletedListener", "", "Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IOnConnectionCompletedListenerInvoker")]
        public interface IOnConnectionCompletedListener : IJavaObject, IDisposable, IJavaPeerable
        {
            [Register("onConnectionCompleted", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Ljava/lang/Throwable;)V", "")]
            void OnConnectionCompleted(ReaderDevice reader, Java.Lang.Throwable error);
        }

        [Register("com/cognex/mobile/barcode/sdk/ReaderDevice$OnSymbologyListener", "", "Com.Cognex.Mobile.Barcode.Sdk.ReaderDevice/IOnSymbologyListenerInvoker")]
        public interface IOnSymbologyListener : IJavaObject, IDisposable, IJavaPeerable
        {
            [Register("onSymbologyEnabled", "(Lcom/cognex/mobile/barcode/sdk/ReaderDevice;Lcom/cognex/mobile/barcode/sdk/Symbology;Ljava/lang/Boolean;Ljava/lang/Throwable;)V", "")]
            void OnSymbologyEnabled(ReaderDevice reader, Symbology symbology, bool enabled, Java.Lang.Throwable error);
        }
    }
}
