/*
 * Wraps a Java box class in a managed peer so that C# can create it and read its content size
 * through JNI, and so that Java can call back into managed overrides. Outgoing calls find the
 * class through class_ref and keep each method ID in a static field after the first lookup. They
 * pick virtual or nonvirtual dispatch by comparing the runtime type with ThresholdType. Incoming
 * calls enter through the n_ methods, whose delegates are built once by the handler methods named
 * in the Register attributes.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='NullMediaHeaderBox']"
	[Register ("com/coremedia/iso/boxes/NullMediaHeaderBox", DoNotGenerateAcw=true)]
	public unsafe partial class NullMediaHeaderBox : global::Com.Coremedia.Iso.Boxes.AbstractMediaHeaderBox {
		/// <summary>
		/// Holds the Java class reference; JNIEnv.FindClass fills it through the ref parameter the
		/// first time class_ref is read, and later reads reuse it.
		/// </summary>
		internal static new IntPtr java_class_handle;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (NullMediaHeaderBox); }
		}

		static Delegate cb_getContentSize;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI callback delegate on first request and returns the same one afterwards;
		/// the Register attribute on ContentSize names this method so the runtime can bind Java
		/// getContentSize to n_GetContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize on an object backed by a managed subclass. It wraps
		/// the Java this without taking ownership of the reference and returns the managed
		/// ContentSize, so a subclass override decides the result.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.NullMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.NullMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
		#pragma warning restore 0169

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='NullMediaHeaderBox']/constructor[@name='NullMediaHeaderBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NullMediaHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle left in place by the base constructor means a Java object is already bound,
			// so none is created and one managed object never gets two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			try {


				// A managed subclass needs an instance of its own Java type, found from GetType()
				// and the no-argument signature, rather than an instance of this class.
				if (GetType () != typeof (NullMediaHeaderBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The handle is set between the start and finish steps, so this managed object is
				// bound before the Java constructor runs; TransferLocalRef hands the local
				// reference to SetHandle.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='NullMediaHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// For the exact type this is an ordinary virtual call. For a subclass it calls
					// this class's Java method nonvirtually, because a virtual call could reach
					// the Java override that forwards back to ContentSize and loop; that method ID
					// is looked up on every such call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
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
			// Both references are wrapped with DoNotTransfer, so the Java caller keeps them, and
			// the buffer is then passed to the managed _parseDetails.
			global::Com.Coremedia.Iso.Boxes.NullMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.NullMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
	#pragma warning restore 0169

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
			global::Com.Coremedia.Iso.Boxes.NullMediaHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.NullMediaHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Same forwarding as above, but the Java buffer goes to the managed GetContent.
			__this.GetContent (p0);
		}
	#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/NullMediaHeaderBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this peer takes over the given
		/// reference or only borrows it.
		/// </summary>
		protected NullMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
