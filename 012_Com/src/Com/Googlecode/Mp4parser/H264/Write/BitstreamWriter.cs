/*
 * Wraps a Java bit-writing class for C# with the same two-way pattern as the reader. Public
 * methods call Java through method IDs cached on first use, and handler getters named in Register
 * attributes let Java call C# overrides through the n_ methods. All five methods return void, and
 * their arguments are only ints and a long, so no JNI local references are created or released
 * around these calls.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.H264.Write {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/write/BitstreamWriter", DoNotGenerateAcw=true)]
	public partial class BitstreamWriter : global::Java.Lang.Object {
		/// <summary>
		/// This class has its own cached class reference, separate from the one in its
		/// Java.Lang.Object base, and it starts at zero until class_ref is first read.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Each read passes the cache to FindClass by ref, so the class is looked up only once.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/write/BitstreamWriter", ref java_class_handle);
			}	
		}

		/// <summary>
		/// The target of nonvirtual calls when the object is a C# subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() to choose the dispatch path in each method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BitstreamWriter); }
		}

		/// <summary>
		/// Wraps a Java writer that already exists. The transfer value tells the base class how to
		/// treat the incoming reference.
		/// </summary>
		protected BitstreamWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_io_OutputStream_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='flush' and count(parameter)=0]"
		static Delegate cb_flush;
		/// <summary>
		/// Method ID for flush, signature "()V". It stays zero until Flush is first called.
		/// </summary>
		static IntPtr id_flush;

		static Delegate GetFlushHandler ()
		{
			if (cb_flush == null)
				cb_flush = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Flush);
			return cb_flush;
		}

		/// <summary>
		/// Java calls this when a C# subclass overrides Flush. It finds the wrapper without taking
		/// over the Java reference.
		/// </summary>
		static void n_Flush (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flush ();
		}

		[Register ("flush", "()V", "GetFlushHandler")]
		public virtual void Flush ()
		{
			if (id_flush == IntPtr.Zero)
				id_flush = JNIEnv.GetMethodID (class_ref, "flush", "()V");
			try {
				// For a C# subclass, the nonvirtual path runs the Java class's own flush, so a
				// base call from an override cannot recurse into the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_flush);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "flush", "()V"));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='write1Bit' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_write1Bit_I;
		/// <summary>
		/// Method ID for write1Bit, signature "(I)V": one int in and nothing out.
		/// </summary>
		static IntPtr id_write1Bit_I;

		static Delegate GetWrite1Bit_IHandler ()
		{
			if (cb_write1Bit_I == null)
				cb_write1Bit_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Write1Bit_I);
			return cb_write1Bit_I;
		}

		/// <summary>
		/// Passes the int from Java straight to Write1Bit, which may be an override.
		/// </summary>
		static void n_Write1Bit_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Write1Bit (p0);
		}

		[Register ("write1Bit", "(I)V", "GetWrite1Bit_IHandler")]
		public virtual unsafe void Write1Bit (int p0)
		{
			if (id_write1Bit_I == IntPtr.Zero)
				id_write1Bit_I = JNIEnv.GetMethodID (class_ref, "write1Bit", "(I)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_write1Bit_I, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write1Bit", "(I)V"), new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='writeByte' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_writeByte_I;
		/// <summary>
		/// Method ID for writeByte. Its signature "(I)V" matches write1Bit's, but the method names
		/// differ, so it needs its own ID.
		/// </summary>
		static IntPtr id_writeByte_I;

		static Delegate GetWriteByte_IHandler ()
		{
			if (cb_writeByte_I == null)
				cb_writeByte_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_WriteByte_I);
			return cb_writeByte_I;
		}

		/// <summary>
		/// Same forwarding as n_Write1Bit_I, but it calls WriteByte.
		/// </summary>
		static void n_WriteByte_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WriteByte (p0);
		}

		[Register ("writeByte", "(I)V", "GetWriteByte_IHandler")]
		public virtual unsafe void WriteByte (int p0)
		{
			if (id_writeByte_I == IntPtr.Zero)
				id_writeByte_I = JNIEnv.GetMethodID (class_ref, "writeByte", "(I)V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeByte_I, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeByte", "(I)V"), new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='writeNBit' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='int']]"
		static Delegate cb_writeNBit_JI;
		/// <summary>
		/// Method ID for writeNBit, signature "(JI)V": a long, then an int.
		/// </summary>
		static IntPtr id_writeNBit_JI;

		static Delegate GetWriteNBit_JIHandler ()
		{
			if (cb_writeNBit_JI == null)
				cb_writeNBit_JI = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long, int>) n_WriteNBit_JI);
			return cb_writeNBit_JI;
		}

		/// <summary>
		/// The delegate type, Action with a long then an int, must keep the JNI signature's order,
		/// or Java's arguments would be read wrongly.
		/// </summary>
		static void n_WriteNBit_JI (IntPtr jnienv, IntPtr native__this, long p0, int p1)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WriteNBit (p0, p1);
		}

		[Register ("writeNBit", "(JI)V", "GetWriteNBit_JIHandler")]
		public virtual unsafe void WriteNBit (long p0, int p1)
		{
			if (id_writeNBit_JI == IntPtr.Zero)
				id_writeNBit_JI = JNIEnv.GetMethodID (class_ref, "writeNBit", "(JI)V");
			try {
				// The long and the int are each wrapped in a JValue, in the same order as the
				// signature.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeNBit_JI, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeNBit", "(JI)V"), new JValue (p0), new JValue (p1));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.write']/class[@name='BitstreamWriter']/method[@name='writeRemainingZero' and count(parameter)=0]"
		static Delegate cb_writeRemainingZero;
		/// <summary>
		/// Method ID for writeRemainingZero, signature "()V".
		/// </summary>
		static IntPtr id_writeRemainingZero;

		static Delegate GetWriteRemainingZeroHandler ()
		{
			if (cb_writeRemainingZero == null)
				cb_writeRemainingZero = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_WriteRemainingZero);
			return cb_writeRemainingZero;
		}

		/// <summary>
		/// Runs WriteRemainingZero on the managed wrapper. It has no arguments to convert.
		/// </summary>
		static void n_WriteRemainingZero (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Write.BitstreamWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WriteRemainingZero ();
		}

		[Register ("writeRemainingZero", "()V", "GetWriteRemainingZeroHandler")]
		public virtual void WriteRemainingZero ()
		{
			if (id_writeRemainingZero == IntPtr.Zero)
				id_writeRemainingZero = JNIEnv.GetMethodID (class_ref, "writeRemainingZero", "()V");
			try {
				// Uses the same dispatch choice as the other methods.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_writeRemainingZero);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeRemainingZero", "()V"));
			} finally {
			}
		}

	}
}
