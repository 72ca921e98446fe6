/*
 * Binds a Java sound media header box class to a managed type, so managed code can read its
 * balance and content size through JNI. It also lets Java calls to those methods, and to
 * _parseDetails and getContent, reach managed overrides. Each member follows one pattern:
 * class_ref finds and caches the Java class, a method ID is looked up once and kept in a static
 * field, and the call is virtual or non-virtual depending on whether the instance is exactly this
 * type. The Get...Handler methods build and cache delegates whose n_ targets turn raw JNI handles
 * back into managed objects and forward the call.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes
{
	[Register ("com/coremedia/iso/boxes/SoundMediaHeaderBox", DoNotGenerateAcw=true)]
	public partial class SoundMediaHeaderBox : Com.Coremedia.Iso.Boxes.AbstractMediaHeaderBox
	{
		/// <summary>
		/// Cached Java class reference, hidden with new so this type keeps a handle separate from
		/// the base class's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Finds the class on first use and stores it in java_class_handle through the ref
		/// argument, so later reads reuse it.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/SoundMediaHeaderBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the class this wrapper binds; the getters below
		/// compare against them to tell an exact instance from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SoundMediaHeaderBox); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// reference.
		/// </summary>
		protected SoundMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe SoundMediaHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when a wrapper is being built around an existing object,
			// and then no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object is created from the subclass's own type,
				// so the Java object matches the managed one; this class's cached <init> ID would
				// build the wrong class.
				if (GetType () != typeof (SoundMediaHeaderBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getBalance;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on first request and then reuses it; the registration on Balance
		/// names this method so Java can call back into managed code.
		/// </summary>
		static Delegate GetGetBalanceHandler ()
		{
			if (cb_getBalance == null)
				cb_getBalance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetBalance);
			return cb_getBalance;
		}

		/// <summary>
		/// Runs when Java calls getBalance: the raw handle is mapped to its managed instance
		/// without taking ownership, and that instance's Balance, which a subclass may override, is
		/// returned.
		/// </summary>
		static float n_GetBalance (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Balance;
		}
#pragma warning restore 0169

		static IntPtr id_getBalance;
		public virtual unsafe float Balance {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SoundMediaHeaderBox']/method[@name='getBalance' and count(parameter)=0]"
			[Register ("getBalance", "()F", "GetGetBalanceHandler")]
			get {
				if (id_getBalance == IntPtr.Zero)
					id_getBalance = JNIEnv.GetMethodID (class_ref, "getBalance", "()F");
				try {

					// An exact instance gets a normal virtual call. A subclass gets a non-virtual
					// call to this class's Java method, because a virtual call could reach a Java
					// override that routes back into the managed override and recurses.
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod  (Handle, id_getBalance);
					else
						return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBalance", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SoundMediaHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// Same dispatch rule as Balance: virtual for an exact instance, non-virtual to
					// this class's method for a subclass.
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
		/// Forwards a Java _parseDetails call to the managed method, wrapping the ByteBuffer
		/// argument without taking over its reference.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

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
			Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox __this = global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SoundMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
