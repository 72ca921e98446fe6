/*
 * Exposes the Java class com/googlecode/mp4parser/MemoryDataSourceImpl to managed code as an
 * IDataSource and lets managed subclasses override its methods. Each Java method has a public
 * virtual wrapper that fetches a JNI method ID once into a static field and then calls into Java.
 * Each also has a static n_ callback, which Java reaches through the handler getter named in the
 * wrapper's Register attribute. The class reference, method IDs and callback delegates are static
 * and shared by all instances. Only the object handle, held by the Java.Lang.Object base, is per
 * instance.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='MemoryDataSourceImpl']"
    [global::Android.Runtime.RegisterAttribute ("com/googlecode/mp4parser/MemoryDataSourceImpl", DoNotGenerateAcw=true)]
    public partial class MemoryDataSourceImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.IDataSource {

        /// <summary>
        /// Cache slot for the Java class reference, shared by every instance. It stays zero until
        /// class_ref is first read.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                // FindClass with a ref slot looks the class up only while the slot is zero and
                // stores the result. The first read pays for the lookup, and later reads return
                // the cached reference.
                return JNIEnv.FindClass ("com/googlecode/mp4parser/MemoryDataSourceImpl", ref java_class_handle);
            }
        }

        /// <summary>
        /// The Java class whose own implementation the nonvirtual branches below call into.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        /// <summary>
        /// Every wrapper compares this with GetType(). Equal means the object is exactly this
        /// binding type, and anything else means a managed subclass.
        /// </summary>
        protected override global::System.Type ThresholdType {
            get { return typeof (MemoryDataSourceImpl); }
        }

        /// <summary>
        /// Wraps a Java object that already exists. The transfer value tells the base class whether
        /// to take over the given reference or leave it with the caller.
        /// </summary>
        protected MemoryDataSourceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static IntPtr id_ctor_arrayB;
        static IntPtr id_ctor_Ljava_nio_ByteBuffer_;

        static Delegate cb_close;
#pragma warning disable 0169
        /// <summary>
        /// The delegate is built on the first request, and the same instance is returned
        /// afterwards, so repeated registration of the native method creates no new delegates.
        /// </summary>
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Java calls this when close runs on an object whose managed type overrides Close.
        /// GetObject with DoNotTransfer finds or creates the managed peer without taking ownership
        /// of native__this, which belongs to the calling JNI frame.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

        static IntPtr id_close;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='MemoryDataSourceImpl']/method[@name='close' and count(parameter)=0]"
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual void Close ()
        {
            // A zero ID means it has not been fetched yet. The lookup against class_ref therefore
            // runs once, and every instance reuses the result.
            if (id_close == IntPtr.Zero)
                id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
            try {
                // For the exact binding type a virtual call is enough. For a managed subclass, the
                // Java peer overrides close and would send a virtual call back to the managed
                // override, so a subclass calling base.Close() would loop. The nonvirtual call on
                // ThresholdClass runs the Java implementation directly, and that branch resolves
                // its method ID on every call instead of using the cached one.
                if (((object) this).GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_close);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
            } finally {
            }
        }

        static Delegate cb_map_JJ;
#pragma warning disable 0169
        static Delegate GetMap_JJHandler ()
        {
            if (cb_map_JJ == null)
                cb_map_JJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr>) n_Map_JJ);
            return cb_map_JJ;
        }

        /// <summary>
        /// ToLocalJniHandle makes a new local reference to the managed Map result, and that
        /// reference is what the Java caller receives and owns.
        /// </summary>
        static IntPtr n_Map_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
        {
            global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.Map (p0, p1));
        }
#pragma warning restore 0169

        static IntPtr id_map_JJ;
        [Register ("map", "(JJ)Ljava/nio/ByteBuffer;", "GetMap_JJHandler")]
        public virtual unsafe global::Java.Nio.ByteBuffer Map (long p0, long p1)
        {
        	if (id_map_JJ == IntPtr.Zero)
        		id_map_JJ = JNIEnv.GetMethodID (class_ref, "map", "(JJ)Ljava/nio/ByteBuffer;");
        	// CallObjectMethod yields a local reference, and TransferLocalRef hands it to the
        	// returned wrapper, which releases it, so repeated Map calls leave no local references
        	// behind. The two arguments pass through as JNI longs in the order given.
        	if (GetType () == ThresholdType)
        		return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_map_JJ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
        	else
        		return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "map", "(JJ)Ljava/nio/ByteBuffer;"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_position;
#pragma warning disable 0169
        static Delegate GetPositionHandler ()
        {
            if (cb_position == null)
                cb_position = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Position);
            return cb_position;
        }

        static long n_Position (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Position ();
        }
#pragma warning restore 0169

        static IntPtr id_position;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='MemoryDataSourceImpl']/method[@name='position' and count(parameter)=0]"
        [Register ("position", "()J", "GetPositionHandler")]
        public virtual long Position ()
        {
            if (id_position == IntPtr.Zero)
                id_position = JNIEnv.GetMethodID (class_ref, "position", "()J");
            try {
                // Follows the same dispatch rule as Close. The Java long comes back unchanged in
                // either branch.
                if (((object) this).GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_position);
                else
                    return JNIEnv.CallNonvirtualLongMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "position", "()J"));
            } finally {
            }
        }

        static Delegate cb_position_J;
#pragma warning disable 0169
        static Delegate GetPosition_JHandler ()
        {
            if (cb_position_J == null)
                cb_position_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_Position_J);
            return cb_position_J;
        }

        static void n_Position_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The new position is forwarded to the managed override exactly as received.
            __this.Position (p0);
        }
#pragma warning restore 0169

        static IntPtr id_position_J;
        [Register ("position", "(J)V", "GetPosition_JHandler")]
        public virtual unsafe void Position (long p0)
        {
        	if (id_position_J == IntPtr.Zero)
        		id_position_J = JNIEnv.GetMethodID (class_ref, "position", "(J)V");
        	// Passes p0 to Java as a long JValue. Nothing is returned, so no reference needs
        	// releasing.
        	if (GetType () == ThresholdType)
        		JNIEnv.CallVoidMethod (Handle, id_position_J, new JValue (p0));
        	else
        		JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "position", "(J)V"), new JValue (p0));
        }

        static Delegate cb_read_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
        static Delegate GetRead_Ljava_nio_ByteBuffer_Handler ()
        {
            if (cb_read_Ljava_nio_ByteBuffer_ == null)
                cb_read_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Read_Ljava_nio_ByteBuffer_);
            return cb_read_Ljava_nio_ByteBuffer_;
        }

        static int n_Read_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The buffer is wrapped with DoNotTransfer, so the Java caller keeps ownership of its
            // reference while the managed Read works on it.
            global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
            int __ret = __this.Read (p0);
            // The int result of the managed Read goes back to Java as is, and no special values
            // are remapped.
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_read_Ljava_nio_ByteBuffer_;
        [Register ("read", "(Ljava/nio/ByteBuffer;)I", "GetRead_Ljava_nio_ByteBuffer_Handler")]
        public virtual unsafe int Read (global::Java.Nio.ByteBuffer p0)
        {
        	if (id_read_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
        		id_read_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "read", "(Ljava/nio/ByteBuffer;)I");
        	// p0 is passed to Java as the handle of its Java object, and the int result is
        	// returned without change.
        	if (GetType () == ThresholdType)
        		return JNIEnv.CallIntMethod (Handle, id_read_Ljava_nio_ByteBuffer_, new JValue (p0));
        	else
        		return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "read", "(Ljava/nio/ByteBuffer;)I"), new JValue (p0));
        }

        static Delegate cb_size;
#pragma warning disable 0169
        static Delegate GetSizeHandler ()
        {
            if (cb_size == null)
                cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_Size);
            return cb_size;
        }

        static long n_Size (IntPtr jnienv, IntPtr native__this)
        {
            global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Size ();
        }
#pragma warning restore 0169

        static IntPtr id_size;
        // Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser']/class[@name='MemoryDataSourceImpl']/method[@name='size' and count(parameter)=0]"
        [Register ("size", "()J", "GetSizeHandler")]
        public virtual long Size ()
        {
            if (id_size == IntPtr.Zero)
                id_size = JNIEnv.GetMethodID (class_ref, "size", "()J");
            try {
                // Size goes through the same virtual or nonvirtual split. The result is a 64-bit
                // count, so totals beyond the int range are kept intact.
                if (((object) this).GetType () == ThresholdType)
                    return JNIEnv.CallLongMethod  (((global::Java.Lang.Object) this).Handle, id_size);
                else
                    return JNIEnv.CallNonvirtualLongMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()J"));
            } finally {
            }
        }

        static Delegate cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
        static Delegate GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler ()
        {
            if (cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ == null)
                cb_transferTo_JJLjava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr, long>) n_TransferTo_JJLjava_nio_channels_WritableByteChannel_);
            return cb_transferTo_JJLjava_nio_channels_WritableByteChannel_;
        }

        static long n_TransferTo_JJLjava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, long p0, long p1, IntPtr native_p2)
        {
            global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.MemoryDataSourceImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The channel is wrapped with DoNotTransfer, so its reference stays owned by the Java
            // caller. The long result of the managed TransferTo goes straight back.
            global::Java.Nio.Channels.IWritableByteChannel p2 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p2, JniHandleOwnership.DoNotTransfer);
            long __ret = __this.TransferTo (p0, p1, p2);
            return __ret;
        }
#pragma warning restore 0169

        static IntPtr id_transferTo_JJLjava_nio_channels_WritableByteChannel_;
        [Register ("transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J", "GetTransferTo_JJLjava_nio_channels_WritableByteChannel_Handler")]
        public virtual unsafe long TransferTo (long p0, long p1, global::Java.Nio.Channels.IWritableByteChannel p2)
        {
        	if (id_transferTo_JJLjava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
        		id_transferTo_JJLjava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J");
        	// p0, p1 and the channel go to Java in that order, as two longs and an object handle.
        	// The long returned by the Java method is passed back unchanged.
        	if (GetType () == ThresholdType)
        		return JNIEnv.CallLongMethod (Handle, id_transferTo_JJLjava_nio_channels_WritableByteChannel_, new JValue (p0), new JValue (p1), new JValue (p2));
        	else
        		return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "transferTo", "(JJLjava/nio/channels/WritableByteChannel;)J"), new JValue (p0), new JValue (p1), new JValue (p2));
        }
    }
}
