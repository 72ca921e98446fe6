/*
 * Exposes a Java bit-reading class, itself a subclass of BitstreamReader, to C#. Each public
 * method looks up its Java method ID once, wraps its arguments as JValue entries and calls Java on
 * the wrapped Handle, converting strings, arrays and objects at the boundary. Calls can also run
 * from Java to C#: each Register attribute names a static handler getter, and its cached delegate
 * lets Java reach a C# override through the matching n_ method. The class reference and method IDs
 * are static, shared by all instances and filled on first use. Each string argument becomes a JNI
 * local reference that a finally block deletes after the call.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.H264.Read {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/h264/read/CAVLCReader", DoNotGenerateAcw=true)]
	public partial class CAVLCReader : global::Com.Googlecode.Mp4parser.H264.Read.BitstreamReader {
		/// <summary>
		/// Cached JNI class reference, zero until class_ref is first read. The new modifier hides
		/// the base class's field, so this class and BitstreamReader keep separate handles.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass takes the field by ref, resolves the class on the first read and returns the
		/// cached handle on later reads.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/h264/read/CAVLCReader", ref java_class_handle);
			}	
		}

		/// <summary>
		/// The Java class whose own method bodies a nonvirtual call targets when the object is a C#
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every method compares GetType() with this type to choose between a virtual and a
		/// nonvirtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CAVLCReader); }
		}

		/// <summary>
		/// Used to wrap a Java instance that already exists. The transfer value tells the base
		/// class how to treat the incoming reference, for example whether this wrapper now owns it.
		/// </summary>
		protected CAVLCReader (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_io_InputStream_;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='read' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_read_I;
		/// <summary>
		/// Method ID for Java read with JNI signature "(I)[I", which takes an int and returns an
		/// int array. It stays IntPtr.Zero until the first Read call.
		/// </summary>
		static IntPtr id_read_I;

		/// <summary>
		/// The Register attribute on Read names this getter, and it is used when a C# subclass
		/// overrides Read. The delegate is built once and kept in cb_read_I, so later requests
		/// reuse it.
		/// </summary>
		static Delegate GetRead_IHandler ()
		{
			if (cb_read_I == null)
				cb_read_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Read_I);
			return cb_read_I;
		}

		/// <summary>
		/// Entry point when Java calls read on an object with a C# override. GetObject finds the
		/// managed wrapper with DoNotTransfer, leaving the Java caller's reference alone. NewArray
		/// turns the int[] result back into a Java array for the caller.
		/// </summary>
		static IntPtr n_Read_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.Read (p0));
		}

		/// <summary>
		/// The Register attribute ties this method to Java name "read", its JNI signature and the
		/// handler getter above.
		/// </summary>
		[Register ("read", "(I)[I", "GetRead_IHandler")]
		public virtual unsafe int[] Read (int p0)
		{
			if (id_read_I == IntPtr.Zero)
				id_read_I = JNIEnv.GetMethodID (class_ref, "read", "(I)[I");
			// TransferLocalRef hands the returned array's local reference to GetArray, which
			// converts it to int[] and takes over releasing it.
			try {
				// For an exact CAVLCReader, a virtual call lets Java dispatch normally. For a C#
				// subclass, a nonvirtual call runs this Java class's own read, so a base call from
				// an override does not loop back through n_Read_I into the override. In that
				// branch the method ID is looked up on every call rather than cached.
				if (GetType () == ThresholdType)
					return (int[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_read_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (int));
				else
					return (int[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "read", "(I)[I"), new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (int));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readAE' and count(parameter)=0]"
		static Delegate cb_readAE;
		/// <summary>
		/// Method ID for readAE, signature "()Z": no arguments and a boolean result.
		/// </summary>
		static IntPtr id_readAE;

		/// <summary>
		/// Same build-once delegate cache as the other handler getters, here for a method that
		/// takes no arguments.
		/// </summary>
		static Delegate GetReadAEHandler ()
		{
			if (cb_readAE == null)
				cb_readAE = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ReadAE);
			return cb_readAE;
		}

		/// <summary>
		/// Returns the override's bool straight to Java, so no conversion step is needed.
		/// </summary>
		static bool n_ReadAE (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadAE ();
		}

		[Register ("readAE", "()Z", "GetReadAEHandler")]
		public virtual bool ReadAE ()
		{
			// The first call pays for the lookup, and every later call reuses the stored ID.
			if (id_readAE == IntPtr.Zero)
				id_readAE = JNIEnv.GetMethodID (class_ref, "readAE", "()Z");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_readAE);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readAE", "()Z"));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readAEI' and count(parameter)=0]"
		static Delegate cb_readAEI;
		/// <summary>
		/// Method ID for readAEI, signature "()I": no arguments and an int result.
		/// </summary>
		static IntPtr id_readAEI;

		static Delegate GetReadAEIHandler ()
		{
			if (cb_readAEI == null)
				cb_readAEI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_ReadAEI);
			return cb_readAEI;
		}

		/// <summary>
		/// The int result of ReadAEI goes back to Java unchanged.
		/// </summary>
		static int n_ReadAEI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadAEI ();
		}

		[Register ("readAEI", "()I", "GetReadAEIHandler")]
		public virtual int ReadAEI ()
		{
			if (id_readAEI == IntPtr.Zero)
				id_readAEI = JNIEnv.GetMethodID (class_ref, "readAEI", "()I");
			try {

				// Same dispatch choice as Read. A primitive int needs no reference cleanup.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_readAEI);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readAEI", "()I"));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readBool' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_readBool_Ljava_lang_String_;
		/// <summary>
		/// Method ID for readBool, signature "(Ljava/lang/String;)Z": one String in and a boolean
		/// out.
		/// </summary>
		static IntPtr id_readBool_Ljava_lang_String_;

		static Delegate GetReadBool_Ljava_lang_String_Handler ()
		{
			if (cb_readBool_Ljava_lang_String_ == null)
				cb_readBool_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ReadBool_Ljava_lang_String_);
			return cb_readBool_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString with DoNotTransfer reads the Java string into a C# string and does not delete
		/// the caller's reference, which Java still owns.
		/// </summary>
		static bool n_ReadBool_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ReadBool (p0);
			return __ret;
		}

		[Register ("readBool", "(Ljava/lang/String;)Z", "GetReadBool_Ljava_lang_String_Handler")]
		public virtual unsafe bool ReadBool (string p0)
		{
			if (id_readBool_Ljava_lang_String_ == IntPtr.Zero)
				id_readBool_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readBool", "(Ljava/lang/String;)Z");
			// NewString creates a JNI local reference for the argument. The finally block below
			// deletes it whether the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_readBool_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readBool", "(Ljava/lang/String;)Z"), new JValue (native_p0));
			} finally {
				// Without this delete, repeated calls on one native thread could fill that
				// thread's JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readCE' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.h264.BTree'] and parameter[2][@type='java.lang.String']]"
		static Delegate cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_;
		/// <summary>
		/// Method ID for readCE, whose signature takes a BTree and a String and returns
		/// java.lang.Object.
		/// </summary>
		static IntPtr id_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_;

		static Delegate GetReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_Handler ()
		{
			if (cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ == null)
				cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_);
			return cb_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_;
		}

		/// <summary>
		/// Both arguments come from Java: BTree is wrapped through GetObject, and the string is
		/// read with GetString. ToLocalJniHandle turns the managed result into a local handle that
		/// Java receives as the return value.
		/// </summary>
		static IntPtr n_ReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.H264.BTree p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.BTree> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ReadCE (p0, p1));
			return __ret;
		}

		/// <summary>
		/// The result is typed only as Java.Lang.Object, so callers must convert it themselves to
		/// reach a more specific type.
		/// </summary>
		[Register ("readCE", "(Lcom/googlecode/mp4parser/h264/BTree;Ljava/lang/String;)Ljava/lang/Object;", "GetReadCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_Handler")]
		public virtual unsafe global::Java.Lang.Object ReadCE (global::Com.Googlecode.Mp4parser.H264.BTree p0, string p1)
		{
			if (id_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ == IntPtr.Zero)
				id_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readCE", "(Lcom/googlecode/mp4parser/h264/BTree;Ljava/lang/String;)Ljava/lang/Object;");
			// Only the String argument needs a new local reference. The BTree goes in as a JValue
			// built from its existing wrapper.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// The returned object's local reference goes to GetObject with TransferLocalRef,
				// so the new wrapper takes it over.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_readCE_Lcom_googlecode_mp4parser_h264_BTree_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readCE", "(Lcom/googlecode/mp4parser/h264/BTree;Ljava/lang/String;)Ljava/lang/Object;"), new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readME' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_readME_Ljava_lang_String_;
		/// <summary>
		/// Method ID for readME, signature "(Ljava/lang/String;)I": one String in and an int out.
		/// </summary>
		static IntPtr id_readME_Ljava_lang_String_;

		static Delegate GetReadME_Ljava_lang_String_Handler ()
		{
			if (cb_readME_Ljava_lang_String_ == null)
				cb_readME_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_ReadME_Ljava_lang_String_);
			return cb_readME_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string marshalling as n_ReadBool_Ljava_lang_String_, but it returns an int.
		/// </summary>
		static int n_ReadME_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ReadME (p0);
			return __ret;
		}

		[Register ("readME", "(Ljava/lang/String;)I", "GetReadME_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadME (string p0)
		{
			if (id_readME_Ljava_lang_String_ == IntPtr.Zero)
				id_readME_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readME", "(Ljava/lang/String;)I");
			// This local reference is released in the finally block below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_readME_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readME", "(Ljava/lang/String;)I"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readNBit' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		static Delegate cb_readNBit_ILjava_lang_String_;
		/// <summary>
		/// Method ID for readNBit, signature "(ILjava/lang/String;)J": an int and a String in, and
		/// a long out. It is the only member of this class that returns a long.
		/// </summary>
		static IntPtr id_readNBit_ILjava_lang_String_;

		static Delegate GetReadNBit_ILjava_lang_String_Handler ()
		{
			if (cb_readNBit_ILjava_lang_String_ == null)
				cb_readNBit_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, long>) n_ReadNBit_ILjava_lang_String_);
			return cb_readNBit_ILjava_lang_String_;
		}

		/// <summary>
		/// The parameters after the two JNI pointers must keep the signature's order: p0 is the
		/// int, and native_p1 is the String handle.
		/// </summary>
		static long n_ReadNBit_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			long __ret = __this.ReadNBit (p0, p1);
			return __ret;
		}

		[Register ("readNBit", "(ILjava/lang/String;)J", "GetReadNBit_ILjava_lang_String_Handler")]
		public virtual unsafe long ReadNBit (int p0, string p1)
		{
			if (id_readNBit_ILjava_lang_String_ == IntPtr.Zero)
				id_readNBit_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readNBit", "(ILjava/lang/String;)J");
			// Only the second argument is a reference type, so it is the only one converted and
			// released.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_readNBit_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
				else
					return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readNBit", "(ILjava/lang/String;)J"), new JValue (p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readSE' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_readSE_Ljava_lang_String_;
		/// <summary>
		/// Method ID for readSE, signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_readSE_Ljava_lang_String_;

		static Delegate GetReadSE_Ljava_lang_String_Handler ()
		{
			if (cb_readSE_Ljava_lang_String_ == null)
				cb_readSE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_ReadSE_Ljava_lang_String_);
			return cb_readSE_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string with DoNotTransfer, then calls ReadSE, which may be a C# override.
		/// </summary>
		static int n_ReadSE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ReadSE (p0);
			return __ret;
		}

		[Register ("readSE", "(Ljava/lang/String;)I", "GetReadSE_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadSE (string p0)
		{
			if (id_readSE_Ljava_lang_String_ == IntPtr.Zero)
				id_readSE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readSE", "(Ljava/lang/String;)I");
			// The local reference is created before the try, so the finally block always has a
			// handle to delete.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_readSE_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readSE", "(Ljava/lang/String;)I"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readTE' and count(parameter)=1 and parameter[1][@type='int']]"
		static Delegate cb_readTE_I;
		/// <summary>
		/// Method ID for readTE, signature "(I)I": an int in and an int out. With no string
		/// argument, there is nothing to release afterwards.
		/// </summary>
		static IntPtr id_readTE_I;

		static Delegate GetReadTE_IHandler ()
		{
			if (cb_readTE_I == null)
				cb_readTE_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_ReadTE_I);
			return cb_readTE_I;
		}

		/// <summary>
		/// The int argument and the int result pass through without conversion.
		/// </summary>
		static int n_ReadTE_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ReadTE (p0);
		}

		[Register ("readTE", "(I)I", "GetReadTE_IHandler")]
		public virtual unsafe int ReadTE (int p0)
		{
			if (id_readTE_I == IntPtr.Zero)
				id_readTE_I = JNIEnv.GetMethodID (class_ref, "readTE", "(I)I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_readTE_I, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readTE", "(I)I"), new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readTrailingBits' and count(parameter)=0]"
		static Delegate cb_readTrailingBits;
		/// <summary>
		/// Method ID for readTrailingBits, signature "()V": no arguments and no result.
		/// </summary>
		static IntPtr id_readTrailingBits;

		/// <summary>
		/// It uses an Action delegate instead of a Func because the Java method returns void.
		/// </summary>
		static Delegate GetReadTrailingBitsHandler ()
		{
			if (cb_readTrailingBits == null)
				cb_readTrailingBits = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ReadTrailingBits);
			return cb_readTrailingBits;
		}

		/// <summary>
		/// Runs ReadTrailingBits on the managed wrapper and returns nothing to Java.
		/// </summary>
		static void n_ReadTrailingBits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReadTrailingBits ();
		}

		[Register ("readTrailingBits", "()V", "GetReadTrailingBitsHandler")]
		public virtual void ReadTrailingBits ()
		{
			if (id_readTrailingBits == IntPtr.Zero)
				id_readTrailingBits = JNIEnv.GetMethodID (class_ref, "readTrailingBits", "()V");
			try {
				// Same virtual or nonvirtual choice as the other methods, using the void call
				// forms.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_readTrailingBits);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readTrailingBits", "()V"));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readU' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		static Delegate cb_readU_ILjava_lang_String_;
		/// <summary>
		/// Method ID for readU, signature "(ILjava/lang/String;)I". It takes the same arguments as
		/// readNBit but returns an int, not a long.
		/// </summary>
		static IntPtr id_readU_ILjava_lang_String_;

		static Delegate GetReadU_ILjava_lang_String_Handler ()
		{
			if (cb_readU_ILjava_lang_String_ == null)
				cb_readU_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, int>) n_ReadU_ILjava_lang_String_);
			return cb_readU_ILjava_lang_String_;
		}

		/// <summary>
		/// p0 is the int argument, and native_p1 is the Java String that GetString reads.
		/// </summary>
		static int n_ReadU_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ReadU (p0, p1);
			return __ret;
		}

		[Register ("readU", "(ILjava/lang/String;)I", "GetReadU_ILjava_lang_String_Handler")]
		public virtual unsafe int ReadU (int p0, string p1)
		{
			if (id_readU_ILjava_lang_String_ == IntPtr.Zero)
				id_readU_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readU", "(ILjava/lang/String;)I");
			// This local reference for p1 is deleted in the finally block below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_readU_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readU", "(ILjava/lang/String;)I"), new JValue (p0), new JValue (native_p1));
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readUE' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_readUE_Ljava_lang_String_;
		/// <summary>
		/// Method ID for readUE, signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_readUE_Ljava_lang_String_;

		static Delegate GetReadUE_Ljava_lang_String_Handler ()
		{
			if (cb_readUE_Ljava_lang_String_ == null)
				cb_readUE_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_ReadUE_Ljava_lang_String_);
			return cb_readUE_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument, then calls ReadUE, which may be a C# override.
		/// </summary>
		static int n_ReadUE_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ReadUE (p0);
			return __ret;
		}

		[Register ("readUE", "(Ljava/lang/String;)I", "GetReadUE_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadUE (string p0)
		{
			if (id_readUE_Ljava_lang_String_ == IntPtr.Zero)
				id_readUE_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readUE", "(Ljava/lang/String;)I");
			// The argument is converted to a local reference and released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_readUE_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readUE", "(Ljava/lang/String;)I"), new JValue (native_p0));
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.h264.read']/class[@name='CAVLCReader']/method[@name='readZeroBitCount' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		static Delegate cb_readZeroBitCount_Ljava_lang_String_;
		/// <summary>
		/// Method ID for readZeroBitCount, signature "(Ljava/lang/String;)I".
		/// </summary>
		static IntPtr id_readZeroBitCount_Ljava_lang_String_;

		static Delegate GetReadZeroBitCount_Ljava_lang_String_Handler ()
		{
			if (cb_readZeroBitCount_Ljava_lang_String_ == null)
				cb_readZeroBitCount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_ReadZeroBitCount_Ljava_lang_String_);
			return cb_readZeroBitCount_Ljava_lang_String_;
		}

		/// <summary>
		/// This is the last Java-to-C# entry point in the class and follows the same pattern as
		/// n_ReadUE_Ljava_lang_String_.
		/// </summary>
		static int n_ReadZeroBitCount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.H264.Read.CAVLCReader> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.ReadZeroBitCount (p0);
			return __ret;
		}

		[Register ("readZeroBitCount", "(Ljava/lang/String;)I", "GetReadZeroBitCount_Ljava_lang_String_Handler")]
		public virtual unsafe int ReadZeroBitCount (string p0)
		{
			if (id_readZeroBitCount_Ljava_lang_String_ == IntPtr.Zero)
				id_readZeroBitCount_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "readZeroBitCount", "(Ljava/lang/String;)I");
			// The string goes to Java as a local reference that must be deleted after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_readZeroBitCount_Ljava_lang_String_, new JValue (native_p0));
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "readZeroBitCount", "(Ljava/lang/String;)I"), new JValue (native_p0));
			} finally {
				// The delete runs even if the Java method throws, so the handle is not leaked.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
