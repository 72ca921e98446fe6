using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser
{
    // Second copy of the IDataSource interface: the public one in IDataSource.cs is built; the invoker below is built from here.
#if DUPLICATE_COPY
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']"
    [Register("com/googlecode/mp4parser/DataSource", "", "Com.Googlecode.Mp4parser.IDataSourceInvoker")]
    internal partial interface IDataSource : global::Java.IO.ICloseable
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='read' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
        [Register("read", "(Ljava/nio/ByteBuffer;)I", "GetRead_Ljava_nio_ByteBuffer_Handler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
        int Read(global::Java.Nio.ByteBuffer byteBuffer);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='size' and count(parameter)=0]"
        [Register("size", "()J", "GetSizeHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
        long Size();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='map' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
        [Register("map", "(JJ)Ljava/nio/ByteBuffer;", "GetMap_JJHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
        global::Java.Nio.ByteBuffer Map(long startPosition, long size);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='transferTo' and count(parameter)=3 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='java.nio.channels.WritableByteChannel']]"
        [Register("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
        long TransferTo(long startPosition, long size, global::Java.Nio.Channels.IWritableByteChannel writableByteChannel);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='position' and count(parameter)=0]"
        [Register("position", "()J", "GetPositionHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
        long Position();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/interface[@name='DataSource']/method[@name='position' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("position", "(J)V", "GetPosition_JHandler:Com.Googlecode.Mp4parser.IDataSourceInvoker, IsoParser, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
        void Position(long value);
    }
#endif

    [global::Android.Runtime.Register("com/googlecode/mp4parser/DataSource", DoNotGenerateAcw = true)]
    internal partial class IDataSourceInvoker : global::Java.Lang.Object, IDataSource
    {
        /// <summary>
        /// The class reference is resolved once in the static initializer, so every Validate call
        /// checks against the same class.
        /// </summary>
        static IntPtr java_class_ref = JNIEnv.FindClass(@"com/googlecode/mp4parser/DataSource");

        /// <summary>
        /// This is a per-instance global reference to the runtime class of the wrapped object. It
        /// may be an implementing class rather than the interface itself.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Validate runs before the base constructor, so a handle of the wrong type fails with
        /// InvalidCastException before any wrapper state exists.
        /// </summary>
        public IDataSourceInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference. It is promoted to a global reference so it
            // outlives the current JNI frame, and the local one is then freed so the local
            // reference table does not fill up.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

        protected override IntPtr ThresholdClass
        {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return typeof(IDataSourceInvoker); }
        }

        /// <summary>
        /// Returns the existing managed peer if there is one. Otherwise the runtime creates a
        /// wrapper, honouring the given ownership.
        /// </summary>
        public static global::Com.Googlecode.Mp4parser.IDataSource GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // A handle that is not a DataSource instance is rejected here rather than failing
            // later at the first method call.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                        JNIEnv.GetClassNameFromInstance(handle), "com.googlecode.mp4parser.DataSource"));
            return handle;
        }

        /// <summary>
        /// The global class reference is freed exactly once. Zeroing it makes a second Dispose skip
        /// the delete.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (class_ref != System.IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(class_ref);

            class_ref = System.IntPtr.Zero;
            // Base disposal runs after class_ref is released, so the instance handle is still
            // around while this class cleans up.
            base.Dispose(disposing);
        }

        #region Abstract Methods

        static System.Delegate cb_close;

        static System.Delegate GetCloseHandler()
        {
            // The static callback delegate is created on first request and shared by all
            // implementations of the interface.
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate((System.Action<System.IntPtr, System.IntPtr>)n_Close);
            return cb_close;
        }

        static void n_Close(System.IntPtr jnienv, System.IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close();
        }

        IntPtr id_close;

        /// <summary>
        /// Method IDs here are per instance, because class_ref is the runtime class of this
        /// particular object.
        /// </summary>
        public void Close()
        {
            if (id_close == System.IntPtr.Zero)
                id_close = JNIEnv.GetMethodID(class_ref, "close", "()V");
            // Always a virtual call, since an invoker only wraps Java objects and has no managed
            // override to bypass.
            JNIEnv.CallVoidMethod(base.Handle, id_close);
        }

        static System.Delegate cb_map_JJ;

        static System.Delegate GetMap_JJHandler()
        {
            if (cb_map_JJ == null)
                cb_map_JJ = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, long, long, System.IntPtr>)n_Map_JJ);
            return cb_map_JJ;
        }

        /// <summary>
        /// The returned buffer is handed to Java as a new local reference, which the JNI caller
        /// takes over.
        /// </summary>
        static System.IntPtr n_Map_JJ(System.IntPtr jnienv, System.IntPtr native__this, long p0, long p1)
        {
            global::Com.Googlecode.Mp4parser.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.Map(p0, p1));
        }

        /// <summary>
        /// This ID slot is declared, but Map itself is not defined in this part of the class.
        /// </summary>
        IntPtr id_map_JJ;

        public global::Java.Nio.ByteBuffer Map (long p0, long p1)
        {
        	if (id_map_JJ == IntPtr.Zero)
        		id_map_JJ = JNIEnv.GetMethodID (class_ref, "map", "(JJ)Ljava/nio/ByteBuffer;");
        	return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (base.Handle, id_map_JJ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
        }

        #endregion


        #region Abstract Methods

        static System.Delegate cb_position;

        static System.Delegate GetPositionHandler()
        {
            if (cb_position == null)
                cb_position = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, long>)n_Position);
            return cb_position;
        }

        static long n_Position(System.IntPtr jnienv, System.IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Position();
        }

        IntPtr id_position;

        /// <summary>
        /// Returns the current read offset reported by the Java object.
        /// </summary>
        public long Position()
        {
            if (id_position == System.IntPtr.Zero)
                id_position = JNIEnv.GetMethodID(class_ref, "position", "()J");
            return JNIEnv.CallLongMethod(base.Handle, id_position);
        }

        static System.Delegate cb_position_J;

        static System.Delegate GetPosition_JHandler()
        {
            if (cb_position_J == null)
                cb_position_J = JNINativeWrapper.CreateDelegate((System.Action<System.IntPtr, System.IntPtr, long>)n_Position_J);
            return cb_position_J;
        }

        /// <summary>
        /// Java calls this to set the position on a managed implementation. The argument is
        /// forwarded unchanged.
        /// </summary>
        static void n_Position_J(System.IntPtr jnienv, System.IntPtr native__this, long p0)
        {
            global::Com.Googlecode.Mp4parser.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Position(p0);
        }

        IntPtr id_position_J;

        public void Position (long p0)
        {
        	if (id_position_J == IntPtr.Zero)
        		id_position_J = JNIEnv.GetMethodID (class_ref, "position", "(J)V");
        	JNIEnv.CallVoidMethod (base.Handle, id_position_J, new JValue (p0));
        }

        static System.Delegate cb_read_Ljava_nio_ByteBuffer_;

        static System.Delegate GetRead_Ljava_nio_ByteBuffer_Handler()
        {
            if (cb_read_Ljava_nio_ByteBuffer_ == null)
                cb_read_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, System.IntPtr, int>)n_Read_Ljava_nio_ByteBuffer_);
            return cb_read_Ljava_nio_ByteBuffer_;
        }

        /// <summary>
        /// The ByteBuffer is wrapped without taking ownership, so the Java caller still owns the
        /// buffer reference.
        /// </summary>
        static int n_Read_Ljava_nio_ByteBuffer_(System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
            // The int result is passed straight back to Java, with no mapping of special values.
            int __ret = __this.Read(p0);
            return __ret;
        }

        IntPtr id_read_Ljava_nio_ByteBuffer_;

        public int Read (global::Java.Nio.ByteBuffer p0)
        {
        	if (id_read_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
        		id_read_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "read", "(Ljava/nio/ByteBuffer;)I");
        	return JNIEnv.CallIntMethod (base.Handle, id_read_Ljava_nio_ByteBuffer_, new JValue (p0));
        }

        static System.Delegate cb_size;

        static System.Delegate GetSizeHandler()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, long>)n_Size);
            return cb_size;
        }

        static long n_Size(System.IntPtr jnienv, System.IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size();
        }

        IntPtr id_size;

        /// <summary>
        /// Returns the total length reported by the Java object as a long, so sources larger than 2
        /// GB are not truncated.
        /// </summary>
        public long Size()
        {
            if (id_size == System.IntPtr.Zero)
                id_size = JNIEnv.GetMethodID(class_ref, "size", "()J");
            return JNIEnv.CallLongMethod(base.Handle, id_size);
        }

        static System.Delegate cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;

        static System.Delegate GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler()
        {
            if (cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ == null)
                cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate((System.Func<System.IntPtr, System.IntPtr, long, long, System.IntPtr, long>)n_TransferTo_JJLjava_nio_channels_WritableByteChannel_);
            return cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
        }

        /// <summary>
        /// The channel argument is borrowed, and the returned count comes from the managed
        /// TransferTo as is.
        /// </summary>
        static long n_TransferTo_JJLjava_nio_channels_WritableByteChannel_(System.IntPtr jnienv, System.IntPtr native__this, long p0, long p1, System.IntPtr native_p2)
        {
            global::Com.Googlecode.Mp4parser.IDataSource __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.IDataSource>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Nio.Channels.IWritableByteChannel p2 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel>(native_p2, JniHandleOwnership.DoNotTransfer);
            long __ret = __this.TransferTo(p0, p1, p2);
            return __ret;
        }

        IntPtr id_transferTo_JJLjava_nio_channels_WritableByteChannel_;

        public long TransferTo (long p0, long p1, global::Java.Nio.Channels.IWritableByteChannel p2)
        {
        	if (id_transferTo_JJLjava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
        		id_transferTo_JJLjava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J");
        	return JNIEnv.CallLongMethod (base.Handle, id_transferTo_JJLjava_nio_channels_WritableByteChannel_, new JValue (p0), new JValue (p1), new JValue (p2));
        }

        #endregion
    }
}
