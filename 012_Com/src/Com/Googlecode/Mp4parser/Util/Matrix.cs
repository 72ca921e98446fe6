/*
 * Binds the Java Matrix class. Four static properties return the values of the Java ROTATE_0,
 * ROTATE_90, ROTATE_180 and ROTATE_270 fields as managed wrappers. GetContent passes a ByteBuffer
 * to the Java getContent method. GetContent is virtual and registered with a handler, so a Java
 * call to getContent on a managed subclass reaches the override through n_GetContent. Field and
 * method IDs are fetched once and cached in static fields.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Matrix']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Matrix", DoNotGenerateAcw=true)]
	public partial class Matrix : global::Java.Lang.Object {
		/// <summary>
		/// JNI field IDs for the four static Java fields. Each stays IntPtr.Zero until the matching
		/// property is first read.
		/// </summary>
		private static IntPtr ROTATE_0_jfieldId;
		private static IntPtr ROTATE_180_jfieldId;
		private static IntPtr ROTATE_270_jfieldId;
		private static IntPtr ROTATE_90_jfieldId;
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/util/Matrix", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Matrix); }
		}

		[global::Android.Runtime.Register ("ROTATE_0")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate0 {
			get {
				if (ROTATE_0_jfieldId == IntPtr.Zero)
					ROTATE_0_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_0", "Lcom/googlecode/mp4parser/util/Matrix;");
				// Each read fetches the field's current Java value. TransferLocalRef lets the
				// wrapper own and release the returned local reference.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_0_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ROTATE_180")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate180 {
			get {
				if (ROTATE_180_jfieldId == IntPtr.Zero)
					ROTATE_180_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_180", "Lcom/googlecode/mp4parser/util/Matrix;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_180_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ROTATE_270")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate270 {
			get {
				if (ROTATE_270_jfieldId == IntPtr.Zero)
					ROTATE_270_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_270", "Lcom/googlecode/mp4parser/util/Matrix;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_270_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("ROTATE_90")]
		public static global::Com.Googlecode.Mp4parser.Util.Matrix Rotate90 {
			get {
				if (ROTATE_90_jfieldId == IntPtr.Zero)
					ROTATE_90_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ROTATE_90", "Lcom/googlecode/mp4parser/util/Matrix;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ROTATE_90_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java-to-managed path: the Matrix and the ByteBuffer are both resolved to managed
		/// wrappers without taking ownership of the caller's references.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Util.Matrix __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		static IntPtr id_ctor_DDDDDDDDD;
		static IntPtr id_fromByteBuffer_Ljava_nio_ByteBuffer_;
		static IntPtr id_fromFileOrder_DDDDDDDDD;
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			// When the object is exactly Matrix, a virtual call is used. For a managed subclass, a
			// nonvirtual call pinned to ThresholdClass runs the Java implementation directly, so
			// base.GetContent called from an override does not dispatch back into the override and
			// recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
		}
		/// <summary>
		/// The transfer argument decides whether the wrapper takes ownership of javaReference.
		/// </summary>
		protected Matrix (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
