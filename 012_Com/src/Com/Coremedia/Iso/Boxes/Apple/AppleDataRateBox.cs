/*
 * Wraps a Java box class so .NET code can create one and read its data rate and content size
 * through JNI. Each getter looks up a JNI method ID once, caches it in a static field and calls
 * the Java method on the object behind Handle. The cb_ delegates and n_ methods carry calls the
 * other way. When Java calls one of these methods on an object whose managed type overrides it,
 * the runtime uses the handler named in the Register attribute to reach the n_ method, which finds
 * the managed wrapper and runs its member.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Apple {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataRateBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleDataRateBox", DoNotGenerateAcw=true)]
	public partial class AppleDataRateBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Hides the base class's field of the same name, so this class keeps its own cached class
		/// reference; class_ref hands it to JNIEnv.FindClass by ref, which fills it on first use.
		/// </summary>
		internal new  static IntPtr java_class_handle;

		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the wrapper whether it now owns
		/// the JNI reference or must leave it to the caller.
		/// </summary>
		protected AppleDataRateBox (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataRateBox']/constructor[@name='AppleDataRateBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public AppleDataRateBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor has already bound a Java object, creating another one here
			// would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its own runtime type, so that the Java peer
				// is of the subclass and Java calls can reach the managed overrides.
				if (GetType () != typeof (AppleDataRateBox)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The method ID for the parameterless Java constructor ("()V") is looked up once
				// and reused by every later construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/apple/AppleDataRateBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters compare GetType() with ThresholdType to choose a virtual or a nonvirtual
		/// call, and use this class for the nonvirtual one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppleDataRateBox); }
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			// The delegate is built on first request and kept in a static field, so one instance
			// serves every callback and stays reachable while Java may call it.
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the native this reference belongs to the JNI call, so the wrapper
			// lookup must not take or release it.
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataRateBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// For an exact AppleDataRateBox a virtual call is used. For a managed subclass
					// the call is nonvirtual on this class, so Java runs its own getContentSize
					// and does not dispatch back into a managed override, which would recurse.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getDataRate;
#pragma warning disable 0169
		static Delegate GetGetDataRateHandler ()
		{
			if (cb_getDataRate == null)
				cb_getDataRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDataRate);
			return cb_getDataRate;
		}

		static long n_GetDataRate (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls land here for getDataRate ("()J", a long); the managed DataRate result
			// goes straight back as a jlong.
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataRate;
		}
#pragma warning restore 0169

		static IntPtr id_getDataRate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataRateBox']/method[@name='getDataRate' and count(parameter)=0]"
		public virtual unsafe long DataRate {
			[global::Android.Runtime.Register ("getDataRate", "()J", "GetGetDataRateHandler")]
			get {
				if (id_getDataRate == IntPtr.Zero)
					id_getDataRate = JNIEnv.GetMethodID (class_ref, "getDataRate", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getDataRate);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataRate", "()J"));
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

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The ByteBuffer wrapper does not own the argument's reference, which the JNI call
			// frame still holds.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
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

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Bridges a Java call of getContent with a ByteBuffer to the managed GetContent on the
			// matching wrapper, without taking ownership of either reference.
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataRateBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer bytebuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (bytebuffer);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
