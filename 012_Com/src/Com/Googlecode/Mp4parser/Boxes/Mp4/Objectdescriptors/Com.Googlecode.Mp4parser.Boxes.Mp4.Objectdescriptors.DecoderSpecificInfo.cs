/*
 * Wraps a Java DecoderSpecificInfo object so managed code can create it, call parseDetail,
 * serialize and setData, and let Java call back into managed overrides. Each public method
 * resolves its JNI method ID once, caches it in a static field, then calls into Java. The n_
 * callbacks and their Get…Handler delegates run the other way: Java calls them, they find the
 * managed peer and invoke the virtual method. ThresholdType and ThresholdClass decide whether a
 * call goes through virtual or nonvirtual dispatch.
 */
using System;
using Android.Runtime;
namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo", DoNotGenerateAcw=true)]
	public partial class DecoderSpecificInfo : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.BaseDescriptor
	{
		/// <summary>
		/// Cached class reference, filled by JNIEnv.FindClass on the first read of class_ref and
		/// reused after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/objectdescriptors/DecoderSpecificInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used with ThresholdType to tell when a managed subclass is calling, so base calls go
		/// straight to this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return typeof (DecoderSpecificInfo);
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// reference.
		/// </summary>
		protected DecoderSpecificInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public DecoderSpecificInfo ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, creating a second object would orphan it, so the
			// constructor stops here.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the subclass type so
				// Java calls reach its overrides; the cached id_ctor is only valid for this exact
				// class.
				if (GetType () != typeof (DecoderSpecificInfo)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		/// <summary>
		/// Delegate created on first request and reused, so Java always receives the same callback.
		/// </summary>
		static Delegate cb_parseDetail_Ljava_nio_ByteBuffer_;
		static Delegate GetParseDetail_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDetail_Ljava_nio_ByteBuffer_ == null)
				cb_parseDetail_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_ParseDetail_Ljava_nio_ByteBuffer_));
			return cb_parseDetail_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Entry point from Java: looks up both peers without taking ownership, then calls the
		/// virtual method so a managed override runs.
		/// </summary>
		static void n_ParseDetail_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseDetail (p0);
		}

		static IntPtr id_parseDetail_Ljava_nio_ByteBuffer_;
		[Register ("parseDetail", "(Ljava/nio/ByteBuffer;)V", "GetParseDetail_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void ParseDetail (global::Java.Nio.ByteBuffer p0)
		{
			if (id_parseDetail_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parseDetail_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parseDetail", "(Ljava/nio/ByteBuffer;)V");
			try {
				// A subclass gets a nonvirtual call to the Java implementation; a virtual call
				// would dispatch back into the managed override and recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_parseDetail_Ljava_nio_ByteBuffer_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseDetail", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
			} finally {
			}
		}

		static Delegate cb_serialize;
		static Delegate GetSerializeHandler ()
		{
			if (cb_serialize == null)
				cb_serialize = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_Serialize));
			return cb_serialize;
		}

		static IntPtr n_Serialize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a local JNI reference, which Java receives as the
			// return value.
			return JNIEnv.ToLocalJniHandle (__this.Serialize ());
		}

		static IntPtr id_serialize;
		[Register ("serialize", "()Ljava/nio/ByteBuffer;", "GetSerializeHandler")]
		public override global::Java.Nio.ByteBuffer Serialize ()
		{
			if (id_serialize == IntPtr.Zero)
				id_serialize = JNIEnv.GetMethodID (class_ref, "serialize", "()Ljava/nio/ByteBuffer;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_serialize), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "serialize", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_setData_arrayB;
		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetData_arrayB));
			return cb_setData_arrayB;
		}

		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Objectdescriptors.DecoderSpecificInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java array is copied into a new managed array, so after SetData the contents are
			// copied back to keep changes visible to Java.
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (p0);
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		static IntPtr id_setData_arrayB;
		[Register ("setData", "([B)V", "GetSetData_arrayBHandler")]
		public virtual unsafe void SetData (byte[] p0)
		{
			if (id_setData_arrayB == IntPtr.Zero)
				id_setData_arrayB = JNIEnv.GetMethodID (class_ref, "setData", "([B)V");
			// NewArray copies the managed bytes into a fresh Java array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setData_arrayB, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "([B)V"), new JValue (native_p0));
			} finally {
				// Writes any changes Java made back into p0, then frees the local array reference;
				// both steps are skipped when p0 is null.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
