/*
 * Lets managed code call a Java object of class com/coremedia/iso/boxes/Container through JNI as
 * an IContainer, and provides static n_ callbacks that let Java call into a managed IContainer.
 * The constructor checks the handle against the class looked up at type initialization. It then
 * keeps a global reference to the object's actual runtime class, and every managed member resolves
 * its JNI method ID against that class the first time it is used. Callback delegates are created
 * once and held in static fields shared by all instances, while method IDs are cached per wrapper.
 * Dispose releases the class reference before base disposal runs.
 */
using System;

using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/Container", DoNotGenerateAcw=true)]
	internal partial class IContainerInvoker : global::Java.Lang.Object, global::Com.Coremedia.Iso.Boxes.IContainer {

		/// <summary>
		/// Looked up once when the type initializes and used only by Validate for the instance-of
		/// test; method IDs are resolved against class_ref instead.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/coremedia/iso/boxes/Container");
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, owned by this wrapper, used
		/// for every GetMethodID lookup, and reset to zero by Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reports the per-instance runtime class rather than the statically looked-up Container
		/// class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IContainerInvoker); }
		}

		/// <summary>
		/// Returns an existing or new managed peer for the handle, with ownership of the handle
		/// following transfer.
		/// </summary>
		public static IContainer GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, so a handle whose object is not a Container
		/// throws InvalidCastException naming the real Java class before the wrapper takes over the
		/// handle.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.coremedia.iso.boxes.Container"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus reset means a second Dispose call skips the delete, so the
			// global reference is released at most once.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that lasts only for the current JNI frame, so
		/// it is promoted to a global one for the wrapper's lifetime and the local one is freed at
		/// once.
		/// </summary>
		public IContainerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		/// <summary>
		/// Each field holds the delegate for one Java-callable method and is filled on first
		/// request by the matching Get...Handler method below.
		/// </summary>
		static Delegate cb_getBoxes;
		static Delegate cb_setBoxes_Ljava_util_List_;
		static Delegate cb_getBoxes_Ljava_lang_Class_;
		static Delegate cb_getBoxes_Ljava_lang_Class_Z;
		static Delegate cb_getByteBuffer_JJ;
		static Delegate cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;

		static Delegate GetGetBoxesHandler ()
		{
			if (cb_getBoxes == null)
				cb_getBoxes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBoxes);
			return cb_getBoxes;
		}

		/// <summary>
		/// Java-to-managed path: finds the managed object for native__this without taking ownership
		/// of that handle, reads Boxes, and returns a new local reference to an equivalent Java
		/// list.
		/// </summary>
		static IntPtr n_GetBoxes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.IContainer __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (__this.Boxes);
		}

		static Delegate GetSetBoxes_Ljava_util_List_Handler ()
		{
			if (cb_setBoxes_Ljava_util_List_ == null)
				cb_setBoxes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBoxes_Ljava_util_List_);
			return cb_setBoxes_Ljava_util_List_;
		}

		static void n_SetBoxes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IContainer __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as a managed IList without taking ownership of
			// native_p0, because the reference belongs to the calling Java frame.
			global::System.Collections.Generic.IList<Com.Coremedia.Iso.Boxes.IBox> p0 = Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Boxes = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Zero until the first get; after that, reused for every call on this wrapper.
		/// </summary>
		IntPtr id_getBoxes;
		public global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.IBox> Boxes {
			get {
				if (id_getBoxes == IntPtr.Zero)
					id_getBoxes = JNIEnv.GetMethodID (class_ref, "getBoxes", "()Ljava/util/List;");
			// TransferLocalRef gives the local reference returned by getBoxes to the managed list,
			// which then owns and releases it.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBoxes), JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				if (id_setBoxes_Ljava_util_List_ == IntPtr.Zero)
					id_setBoxes_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setBoxes", "(Ljava/util/List;)V");
				// The managed list becomes a local JNI reference only for the duration of the
				// call. Deleting it afterwards drops this frame's reference, not any reference
				// Java code keeps to the list.
				IntPtr native_value = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.IBox>.ToLocalJniHandle (value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setBoxes_Ljava_util_List_, new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		IntPtr id_setBoxes_Ljava_util_List_;
		IntPtr id_getBoxes_Ljava_lang_Class_;
		IntPtr id_getBoxes_Ljava_lang_Class_Z;
		IntPtr id_getByteBuffer_JJ;
		IntPtr id_writeContainer_Ljava_nio_channels_WritableByteChannel_;

		/// <summary>
		/// Each getBoxes overload has its own JNI signature and so its own cached method ID. The
		/// result is a non-generic IList because the Java signature returns a raw List.
		/// </summary>
		public global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0)
		{
			if (id_getBoxes_Ljava_lang_Class_ == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_ = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;)Ljava/util/List;");
			return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBoxes_Ljava_lang_Class_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		public global::System.Collections.IList GetBoxes (global::Java.Lang.Class p0, bool p1)
		{
			// The extra bool is passed as a JNI boolean, matching the trailing Z in the signature.
			if (id_getBoxes_Ljava_lang_Class_Z == IntPtr.Zero)
				id_getBoxes_Ljava_lang_Class_Z = JNIEnv.GetMethodID (class_ref, "getBoxes", "(Ljava/lang/Class;Z)Ljava/util/List;");
			return global::Android.Runtime.JavaList.FromJniHandle (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getBoxes_Ljava_lang_Class_Z, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		public global::Java.Nio.ByteBuffer GetByteBuffer (long p0, long p1)
		{
			if (id_getByteBuffer_JJ == IntPtr.Zero)
				id_getByteBuffer_JJ = JNIEnv.GetMethodID (class_ref, "getByteBuffer", "(JJ)Ljava/nio/ByteBuffer;");
			// Both longs are passed as JNI J arguments. The returned buffer's local reference is
			// handed to the managed ByteBuffer peer.
			return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getByteBuffer_JJ, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
		}

		public void WriteContainer (global::Java.Nio.Channels.IWritableByteChannel p0)
		{
			if (id_writeContainer_Ljava_nio_channels_WritableByteChannel_ == IntPtr.Zero)
				id_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNIEnv.GetMethodID (class_ref, "writeContainer", "(Ljava/nio/channels/WritableByteChannel;)V");
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_writeContainer_Ljava_nio_channels_WritableByteChannel_, new JValue (p0));
		}

#pragma warning disable 0169
		static Delegate GetGetBoxes_Ljava_lang_Class_Handler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_ == null)
				cb_getBoxes_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetBoxes_Ljava_lang_Class_);
			return cb_getBoxes_Ljava_lang_Class_;
		}

		/// <summary>
		/// Converts the managed result back into a local JNI list reference, which Java receives as
		/// the method's return value.
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IContainer __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (p0));
			return __ret;
		}

		static Delegate GetGetBoxes_Ljava_lang_Class_ZHandler ()
		{
			if (cb_getBoxes_Ljava_lang_Class_Z == null)
				cb_getBoxes_Ljava_lang_Class_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, IntPtr>) n_GetBoxes_Ljava_lang_Class_Z);
			return cb_getBoxes_Ljava_lang_Class_Z;
		}

		/// <summary>
		/// p1 arrives as a plain bool, so only the instance and class handles need lookup before
		/// delegating to GetBoxes(p0, p1).
		/// </summary>
		static IntPtr n_GetBoxes_Ljava_lang_Class_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Coremedia.Iso.Boxes.IContainer __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class? p0 = global::Java.Lang.Object.GetObject<Java.Lang.Class> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			IntPtr __ret = global::Android.Runtime.JavaList.ToLocalJniHandle (__this.GetBoxes (p0, p1));
			return __ret;
		}

		static Delegate GetGetByteBuffer_JJHandler ()
		{
			if (cb_getByteBuffer_JJ == null)
				cb_getByteBuffer_JJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long, IntPtr>) n_GetByteBuffer_JJ);
			return cb_getByteBuffer_JJ;
		}

		static IntPtr n_GetByteBuffer_JJ (IntPtr jnienv, IntPtr native__this, long p0, long p1)
		{
			global::Com.Coremedia.Iso.Boxes.IContainer __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed ByteBuffer back into a local JNI reference for the Java caller.
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetByteBuffer (p0, p1));
		}

		static Delegate GetWriteContainer_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_writeContainer_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteContainer_Ljava_nio_channels_WritableByteChannel_);
			return cb_writeContainer_Ljava_nio_channels_WritableByteChannel_;
		}

		static void n_WriteContainer_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.IContainer __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.IContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The channel handle is looked up without taking ownership, then passed straight to
			// the managed WriteContainer.
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.WriteContainer (p0);
		}
#pragma warning restore 0169
	}
}
