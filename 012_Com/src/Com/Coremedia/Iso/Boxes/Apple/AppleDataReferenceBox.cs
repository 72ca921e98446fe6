/*
 * Wraps a Java box class so .NET code can create it and read a content size, a data reference
 * string, its size and its type. Getters cache a JNI method ID on first use and call the Java
 * method on Handle. When the instance's type is a managed subclass, they call Java nonvirtually so
 * that a managed override is not re-entered. String results come back as JNI local references and
 * are turned into .NET strings. The n_ callbacks do the reverse for Java callers and turn managed
 * strings into new Java strings. The constructor creates the Java peer from the instance's runtime
 * type.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Apple {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/apple/AppleDataReferenceBox", DoNotGenerateAcw=true)]
	public partial class AppleDataReferenceBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Hides the base class's cached class reference; JNIEnv.FindClass fills this one on first
		/// use of class_ref and returns it on later calls.
		/// </summary>
		internal new  static IntPtr java_class_handle;

		/// <summary>
		/// Used to wrap an existing Java object; whether this wrapper takes over the JNI reference
		/// depends on transfer.
		/// </summary>
		protected AppleDataReferenceBox (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/constructor[@name='AppleDataReferenceBox' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public AppleDataReferenceBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, so constructing another
			// would split the wrapper from its object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be of the subclass's Java type or
				// Java could never call its overrides.
				if (GetType () != typeof (AppleDataReferenceBox)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// StartCreateInstance and FinishCreateInstance split allocation from the
				// constructor call, and SetHandle between them binds the wrapper first.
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
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/apple/AppleDataReferenceBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where managed overriding begins; the getters
		/// branch on them.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AppleDataReferenceBox); }
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			// Built once and cached, so every Java callback of getContentSize reuses the same
			// delegate.
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// A virtual call for an exact AppleDataReferenceBox, a nonvirtual call for
					// subclasses. The subclass branch looks up its method ID on each call instead
					// of using the cached field.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getDataReference;
#pragma warning disable 0169
		static Delegate GetGetDataReferenceHandler ()
		{
			// The handler delegate for getDataReference is created lazily and held in a static
			// field for the life of the type.
			if (cb_getDataReference == null)
				cb_getDataReference = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataReference);
			return cb_getDataReference;
		}

		static IntPtr n_GetDataReference (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java caller expects a jstring, so the managed string is copied into a new Java
			// string and its handle is returned.
			return JNIEnv.NewString (__this.DataReference);
		}
#pragma warning restore 0169

		static IntPtr id_getDataReference;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getDataReference' and count(parameter)=0]"
		public virtual unsafe string DataReference {
			[global::Android.Runtime.Register ("getDataReference", "()Ljava/lang/String;", "GetGetDataReferenceHandler")]
			get {
				if (id_getDataReference == IntPtr.Zero)
					id_getDataReference = JNIEnv.GetMethodID (class_ref, "getDataReference", "()Ljava/lang/String;");
				try {

					// The Java String comes back as a local reference; TransferLocalRef lets
					// GetString read it into a .NET string and release it.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDataReference), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataReference", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getDataReferenceSize;
#pragma warning disable 0169
		static Delegate GetGetDataReferenceSizeHandler ()
		{
			// The delegate for getDataReferenceSize ("()J", a long) is created once and cached.
			if (cb_getDataReferenceSize == null)
				cb_getDataReferenceSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDataReferenceSize);
			return cb_getDataReferenceSize;
		}

		static long n_GetDataReferenceSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Passes the managed DataReferenceSize straight back to Java as a long.
			return __this.DataReferenceSize;
		}
#pragma warning restore 0169

		static IntPtr id_getDataReferenceSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getDataReferenceSize' and count(parameter)=0]"
		public virtual unsafe long DataReferenceSize {
			[global::Android.Runtime.Register ("getDataReferenceSize", "()J", "GetGetDataReferenceSizeHandler")]
			get {
				if (id_getDataReferenceSize == IntPtr.Zero)
					id_getDataReferenceSize = JNIEnv.GetMethodID (class_ref, "getDataReferenceSize", "()J");
				try {

					// Same choice of dispatch as the other getters: virtual for the exact type,
					// nonvirtual through ThresholdClass for subclasses to avoid re-entering a
					// managed override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getDataReferenceSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataReferenceSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getDataReferenceType;
#pragma warning disable 0169
		static Delegate GetGetDataReferenceTypeHandler ()
		{
			// Cached handler for getDataReferenceType, which returns a Java String.
			if (cb_getDataReferenceType == null)
				cb_getDataReferenceType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataReferenceType);
			return cb_getDataReferenceType;
		}

		static IntPtr n_GetDataReferenceType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string for the caller.
			return JNIEnv.NewString (__this.DataReferenceType);
		}
#pragma warning restore 0169

		static IntPtr id_getDataReferenceType;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.apple']/class[@name='AppleDataReferenceBox']/method[@name='getDataReferenceType' and count(parameter)=0]"
		public virtual unsafe string DataReferenceType {
			[global::Android.Runtime.Register ("getDataReferenceType", "()Ljava/lang/String;", "GetGetDataReferenceTypeHandler")]
			get {
				if (id_getDataReferenceType == IntPtr.Zero)
					id_getDataReferenceType = JNIEnv.GetMethodID (class_ref, "getDataReferenceType", "()Ljava/lang/String;");
				try {

					// The local reference from Java is taken over and released by GetString once
					// it has been read.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getDataReferenceType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataReferenceType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			// Built once; routes Java calls of _parseDetails with a ByteBuffer argument into
			// n__parseDetails_Ljava_nio_ByteBuffer_.
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Neither wrapper takes ownership, because the references belong to the JNI call
			// frame.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			// Lazily created delegate for Java calls of getContent with a ByteBuffer.
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Apple.AppleDataReferenceBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer bytebuffer = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the managed GetContent on the wrapper of the Java object that Java called it
			// on.
			__this.GetContent (bytebuffer);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
