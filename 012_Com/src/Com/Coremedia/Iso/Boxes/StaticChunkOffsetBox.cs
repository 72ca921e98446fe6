/*
 * Binds a Java static chunk offset box class to a managed type, exposing its content size and its
 * chunk offsets as a long array that can be read and replaced through JNI. Calls from managed code
 * look up and cache a method ID, then call into Java virtually for an exact instance or
 * non-virtually for a managed subclass. Calls from Java arrive through cached delegates built by
 * the Get...Handler methods, whose n_ targets map raw handles to managed objects and forward to
 * the managed members. Arrays cross the boundary as copies, so both directions of SetChunkOffsets
 * copy the array back after the call to carry over changes the callee made.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
	[Register ("com/coremedia/iso/boxes/StaticChunkOffsetBox", DoNotGenerateAcw=true)]
	public partial class StaticChunkOffsetBox : Com.Coremedia.Iso.Boxes.ChunkOffsetBox
	{
		/// <summary>
		/// Cached Java class reference, hidden with new so it stays separate from the
		/// ChunkOffsetBox handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Looks the class up once and stores the result in java_class_handle through the ref
		/// argument.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/StaticChunkOffsetBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Read by the members below to decide between virtual and non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StaticChunkOffsetBox); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer controls whether the reference passes to this
		/// wrapper.
		/// </summary>
		protected StaticChunkOffsetBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe StaticChunkOffsetBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already present, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object built from its own type rather than from
				// this class's <init>.
				if (GetType () != typeof (StaticChunkOffsetBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is fetched once and kept in id_ctor for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first use and reuses it afterwards.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java asks for the content size: maps the handle to the managed instance
		/// without owning it and returns its ContentSize.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='StaticChunkOffsetBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// An exact instance calls getContentSize virtually; a subclass calls this
					// class's method non-virtually so a managed override cannot be re-entered
					// through Java.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Forwards a Java _parseDetails call to the managed method with the wrapped ByteBuffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		static Delegate cb_getChunkOffsets;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate Java uses to reach the managed GetChunkOffsets.
		/// </summary>
		static Delegate GetGetChunkOffsetsHandler ()
		{
			if (cb_getChunkOffsets == null)
				cb_getChunkOffsets = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChunkOffsets);
			return cb_getChunkOffsets;
		}

		/// <summary>
		/// The managed array returned by GetChunkOffsets is copied into a new Java long array, and
		/// that handle is what Java receives.
		/// </summary>
		static IntPtr n_GetChunkOffsets (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetChunkOffsets ());
		}
#pragma warning restore 0169

		static IntPtr id_getChunkOffsets;
		[Register ("getChunkOffsets", "()[J", "GetGetChunkOffsetsHandler")]
		public override unsafe long[] GetChunkOffsets ()
		{
			if (id_getChunkOffsets == IntPtr.Zero)
				id_getChunkOffsets = JNIEnv.GetMethodID (class_ref, "getChunkOffsets", "()[J");
			try {

				// The Java long[] result is copied into a managed long[]; TransferLocalRef hands
				// the local reference to GetArray for release, so callers get a copy and edits to
				// it do not reach Java.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getChunkOffsets), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkOffsets", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Forwards a Java getContent call to the managed GetContent with the wrapped ByteBuffer.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		static Delegate cb_setChunkOffsets_arrayJ;
#pragma warning disable 0169
		/// <summary>
		/// Caches the delegate Java uses to reach the managed SetChunkOffsets.
		/// </summary>
		static Delegate GetSetChunkOffsets_arrayJHandler ()
		{
			if (cb_setChunkOffsets_arrayJ == null)
				cb_setChunkOffsets_arrayJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetChunkOffsets_arrayJ);
			return cb_setChunkOffsets_arrayJ;
		}

		/// <summary>
		/// Java passes its array, which is copied into a managed long[] before the managed method
		/// runs.
		/// </summary>
		static void n_SetChunkOffsets_arrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.StaticChunkOffsetBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			long[] p0 = (long[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (long));
			__this.SetChunkOffsets (p0);
			// After the managed method, its changes to the copy are written back into the Java
			// array so the Java caller sees them.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_setChunkOffsets_arrayJ;
		[Register ("setChunkOffsets", "([J)V", "GetSetChunkOffsets_arrayJHandler")]
		public virtual unsafe void SetChunkOffsets (long[] p0)
		{
			if (id_setChunkOffsets_arrayJ == IntPtr.Zero)
				id_setChunkOffsets_arrayJ = JNIEnv.GetMethodID (class_ref, "setChunkOffsets", "([J)V");
			// The managed array is copied into a new Java array, because Java cannot read managed
			// memory directly.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Virtual for an exact instance; non-virtual to this class's method for a
				// subclass, as in the other members.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setChunkOffsets_arrayJ, new JValue (native_p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setChunkOffsets", "([J)V"), new JValue (native_p0));
			} finally {
				// The copy-back and release run only when p0 is non-null, and they run even if the
				// Java call throws.
				if (p0 != null) {
					// Copies any changes Java made to its array back into p0, then deletes the
					// local reference made by NewArray.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
