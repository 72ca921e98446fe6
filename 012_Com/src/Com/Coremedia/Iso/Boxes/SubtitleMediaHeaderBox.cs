/*
 * Exposes a Java subtitle media header box object as a .NET class, with calls crossing in both
 * directions over JNI. The constructor attaches a new Java object, created from this class or, for
 * a .NET subclass, from the subclass's own type. ContentSize calls Java's getContentSize. The
 * static handler getters supply delegates through which Java calls back into .NET for
 * getContentSize, _parseDetails and getContent. Method IDs and delegates are cached in static
 * fields on first use.
 */
using Android.Runtime;
using System;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	[Register("com/coremedia/iso/boxes/SubtitleMediaHeaderBox", DoNotGenerateAcw = true)]
	public partial class SubtitleMediaHeaderBox : AbstractMediaHeaderBox
	{
		/// <summary>
		/// Passed by reference to FindClass in class_ref, so the class lookup can be stored here
		/// and reused.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected SubtitleMediaHeaderBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		static IntPtr id_ctor;

		[Register (".ctor", "()V", "")]
		public SubtitleMediaHeaderBox() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;
			
			try  {
				
				// A .NET subclass gets its Java instance created from its own type, so Java-side
				// calls can reach its overrides.
				if (GetType () != typeof (SubtitleMediaHeaderBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// "()V" is the no-argument constructor signature; its ID is looked up once and
				// cached.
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
		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			[Register("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// The exact type makes a virtual call. A subclass makes a nonvirtual call to
					// this class's Java method, so a .NET override that calls the base does not
					// loop back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Builds the callback delegate once and returns the cached one afterwards; the Register
		/// attribute on ContentSize names this getter.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point from Java: finds the managed wrapper for native__this without taking
		/// ownership and returns its ContentSize, so a .NET override answers.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			SubtitleMediaHeaderBox @as = Java.Lang.Object.GetObject<SubtitleMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return @as.ContentSize;
		}
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);

			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Both handles become managed wrappers without taking ownership before the call is
		/// forwarded to _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SubtitleMediaHeaderBox @as = Java.Lang.Object.GetObject<SubtitleMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Nio.ByteBuffer @by = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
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

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			SubtitleMediaHeaderBox @as = Java.Lang.Object.GetObject<SubtitleMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Java.Nio.ByteBuffer @by = Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			@as.GetContent (@by);
		}

		/// <summary>
		/// Supplies the Java class used for method lookups and for nonvirtual dispatch.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/SubtitleMediaHeaderBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ContentSize compares against these two to choose virtual or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SubtitleMediaHeaderBox); }
		}

	}
}
