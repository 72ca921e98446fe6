/*
 * Exposes a Java box object holding an array of long sample numbers as a .NET class, reading and
 * writing them over JNI. Construction, ContentSize and the Java callbacks for getContentSize,
 * _parseDetails and getContent follow one scheme. Method IDs and delegates are cached in statics.
 * The exact type dispatches virtually and subclasses dispatch nonvirtually. GetSampleNumber copies
 * a Java long[] into a managed array. SetSampleNumber copies the caller's array into a new Java
 * array, calls the setter, then copies the contents back. The getSampleNumber and setSampleNumber
 * callbacks convert arrays in the opposite direction for calls that start in Java.
 */
using Android.Runtime;
using System;

namespace Com.Coremedia.Iso.Boxes
{
	[Register("com/coremedia/iso/boxes/SyncSampleBox", DoNotGenerateAcw = true)]
	public partial class SyncSampleBox : Com.Googlecode.Mp4parser.AbstractFullBox
	{
		/// <summary>
		/// Filled by reference through FindClass in class_ref so later reads reuse the lookup.
		/// </summary>
		internal static new IntPtr java_class_handle;

		protected SyncSampleBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public SyncSampleBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is attached; creating another would
			// replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A subclass gets its Java instance created from its own type so Java calls can
				// reach its overrides.
				if (GetType() != typeof (SyncSampleBox)) {
					SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"),
					              JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and cached.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle(JNIEnv.StartCreateInstance(class_ref, id_ctor),
				              JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance(Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getContentSize;
		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			[Register("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// A nonvirtual call for subclasses keeps a .NET override that calls the base
					// from recursing into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getSampleNumber;

		static Delegate GetGetContentSizeHandler()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			SyncSampleBox @as = Java.Lang.Object.GetObject<SyncSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return @as.ContentSize;
		}
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Both return paths give the same cached delegate, created on the first call only.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null) {
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
				return cb__parseDetails_Ljava_nio_ByteBuffer_;
			}
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps both handles without taking ownership and forwards to _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SyncSampleBox @as = Java.Lang.Object.GetObject<SyncSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Nio.ByteBuffer @by = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
			@as._parseDetails (@by);
		}
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps both handles without taking ownership and forwards to GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SyncSampleBox @as = Java.Lang.Object.GetObject<SyncSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Nio.ByteBuffer @by = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer>(native_p0, JniHandleOwnership.DoNotTransfer);
			@as.GetContent (@by);
		}

		/// <summary>
		/// The delegate returns IntPtr because the Java array comes back to Java as a reference.
		/// </summary>
		static Delegate GetGetSampleNumberHandler()
		{
			if (cb_getSampleNumber == null)
				cb_getSampleNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleNumber);
			return cb_getSampleNumber;
		}

		/// <summary>
		/// Entry point from Java: the managed array from GetSampleNumber is copied into a new Java
		/// long[] whose handle is returned.
		/// </summary>
		static IntPtr n_GetSampleNumber(IntPtr jnienv, IntPtr native__this)
		{
			SyncSampleBox @as = Java.Lang.Object.GetObject<SyncSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (@as.GetSampleNumber ());
		}
		static IntPtr id_getSampleNumber;
		[Register("getSampleNumber", "()[J", "GetGetSampleNumberHandler")]
		public virtual unsafe long[] GetSampleNumber()
		{
			if (id_getSampleNumber == IntPtr.Zero)
				id_getSampleNumber = JNIEnv.GetMethodID (class_ref, "getSampleNumber", "()[J");
			try {

				// TransferLocalRef hands the returned local reference to GetArray, which copies
				// the elements into a new long[].
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray(JNIEnv.CallObjectMethod(Handle, id_getSampleNumber), JniHandleOwnership.TransferLocalRef, typeof(long));
				else
					return (long[]) JNIEnv.GetArray(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleNumber", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_setSampleNumber_arrayJ;

		static Delegate GetSetSampleNumber_arrayJHandler()
		{
			if (cb_setSampleNumber_arrayJ == null)
				cb_setSampleNumber_arrayJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSampleNumber_arrayJ);
			return cb_setSampleNumber_arrayJ;
		}

		/// <summary>
		/// The Java array is copied into a managed one, passed to SetSampleNumber, then copied
		/// back. If the .NET setter changes element 0 from 5 to 7, the Java caller sees 7.
		/// </summary>
		static void n_SetSampleNumber_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SyncSampleBox @as = Java.Lang.Object.GetObject<SyncSampleBox>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long[] @by = (long[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof (long));
			@as.SetSampleNumber(@by);
			if (@by != null)
				JNIEnv.CopyArray(@by, native_p0);
		}

		static IntPtr id_setSampleNumber_arrayJ;
		[Register ("setSampleNumber", "([J)V", "GetSetSampleNumber_arrayJHandler")]
		public virtual unsafe void SetSampleNumber (long[] p0)
		{
			if (id_setSampleNumber_arrayJ == IntPtr.Zero)
				id_setSampleNumber_arrayJ = JNIEnv.GetMethodID (class_ref, "setSampleNumber", "([J)V");
			// The Java copy is made before the call, because JNI cannot pass a managed array
			// directly.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSampleNumber_arrayJ, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleNumber", "([J)V"), new JValue (native_p0));
			} finally {
				// Writes any element changes made on the Java side back into p0 and frees the
				// local array reference. For example, p0 = {1, 4, 9} ends up holding whatever the
				// Java array holds after the call.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		/// <summary>
		/// Supplies the Java class for method-ID lookups and nonvirtual calls.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/SyncSampleBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ContentSize, GetSampleNumber and SetSampleNumber compare the runtime type against these
		/// to choose virtual or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SyncSampleBox); }
		}

	}
}
