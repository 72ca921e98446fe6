/*
 * Exposes a Java track-encryption box object to managed code through JNI. It provides a one-string
 * constructor and properties for a default algorithm ID, a default IV size, a default key ID held
 * as a java.util.UUID, and the content size. Each getter and setter calls the matching Java
 * method, either virtually or nonvirtually depending on how the runtime type compares with
 * ThresholdType. Static n_ callbacks, with delegates built lazily by handler methods, let Java
 * reach managed overrides, including _parseDetails and GetContent, which receive a ByteBuffer. The
 * invoker subclass wraps Java instances whose concrete class has no managed type.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractTrackEncryptionBox", DoNotGenerateAcw=true)]
	public abstract partial class AbstractTrackEncryptionBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// Binds this peer to a Java object that already exists. transfer tells whether the given
		/// reference becomes owned by the peer.
		/// </summary>
		protected AbstractTrackEncryptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached ID of the Java constructor that takes one String, used only by the NewObject path
		/// below.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/constructor[@name='AbstractTrackEncryptionBox' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected AbstractTrackEncryptionBox (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a handle is already set, as happens when the Java object exists
			// first and this peer is being attached to it.
			if (Handle != IntPtr.Zero)
				return;

			// The string becomes a JNI local reference, and the finally deletes it on every path,
			// including the early return of the subclass branch.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// For a managed class MyTenc deriving from this one, GetType() is MyTenc. The Java
				// object is therefore created through MyTenc's registered Java type, so that Java
				// calls reach its overrides.
				if (GetType () != typeof (AbstractTrackEncryptionBox)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", new JValue (native_p0)),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle binds the peer between the two creation steps.
					// FinishCreateInstance receives the same signature and argument that
					// StartCreateInstance did.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", new JValue (native_p0));
					return;
				}

				// The constructor ID is cached on first use. The local reference from NewObject is
				// handed to SetHandle with TransferLocalRef.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0)),
						JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both paths, so the string reference never outlives the constructor.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Per-class cache for the Java class reference. new hides the inherited field, so this
		/// class does not share its base's handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// The class is looked up by its JNI path only while the cached handle is still
				// zero.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/AbstractTrackEncryptionBox", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared against GetType() in every accessor below to choose between a virtual and a
		/// nonvirtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractTrackEncryptionBox); }
		}

		/// <summary>
		/// Lazily built callback delegate and method ID for getContentSize.
		/// </summary>
		static Delegate cb_getContentSize;
		static IntPtr id_getContentSize;
		#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Runs when Java calls getContentSize on an object backed by a managed subclass. The peer
		/// is found without taking ownership of the caller's reference, and its ContentSize is
		/// returned as a Java long.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		#pragma warning restore 0169

		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// A managed subclass takes the nonvirtual branch. A virtual call would route
					// back through n_GetContentSize into the override, so the Java implementation
					// is called directly on ThresholdClass. Its method ID is looked up again on
					// every such call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// DefaultAlgorithmId has separate callback delegates for its Java getter and setter. Their
		/// method IDs are declared just before the property.
		/// </summary>
		static Delegate cb_getDefaultAlgorithmId;
		#pragma warning disable 0169
		static Delegate GetGetDefaultAlgorithmIdHandler ()
		{
			if (cb_getDefaultAlgorithmId == null)
				cb_getDefaultAlgorithmId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultAlgorithmId);
			return cb_getDefaultAlgorithmId;
		}

		static int n_GetDefaultAlgorithmId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultAlgorithmId;
		}

		#pragma warning restore 0169

		static Delegate cb_setDefaultAlgorithmId_I;
		#pragma warning disable 0169
		static Delegate GetSetDefaultAlgorithmId_IHandler ()
		{
			if (cb_setDefaultAlgorithmId_I == null)
				cb_setDefaultAlgorithmId_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultAlgorithmId_I);
			return cb_setDefaultAlgorithmId_I;
		}

		/// <summary>
		/// Java's setDefaultAlgorithmId lands here. The int argument is assigned through the
		/// managed setter, so an override of that setter runs.
		/// </summary>
		static void n_SetDefaultAlgorithmId_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultAlgorithmId = p0;
		}

		#pragma warning restore 0169

		static IntPtr id_getDefaultAlgorithmId;
		static IntPtr id_setDefaultAlgorithmId_I;
		public virtual int DefaultAlgorithmId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/method[@name='getDefaultAlgorithmId' and count(parameter)=0]"
			[Register ("getDefaultAlgorithmId", "()I", "GetGetDefaultAlgorithmIdHandler")]
			get {
				if (id_getDefaultAlgorithmId == IntPtr.Zero)
					id_getDefaultAlgorithmId = JNIEnv.GetMethodID (class_ref, "getDefaultAlgorithmId", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDefaultAlgorithmId);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultAlgorithmId", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/method[@name='setDefaultAlgorithmId' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDefaultAlgorithmId", "(I)V", "GetSetDefaultAlgorithmId_IHandler")]
			set {
				if (id_setDefaultAlgorithmId_I == IntPtr.Zero)
					id_setDefaultAlgorithmId_I = JNIEnv.GetMethodID (class_ref, "setDefaultAlgorithmId", "(I)V");
				try {

					// Setter dispatch mirrors the getter. The value goes as one int JValue
					// matching (I)V: a virtual call for the threshold type, a nonvirtual call on
					// ThresholdClass for a managed subclass.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDefaultAlgorithmId_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultAlgorithmId", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Getter and setter callback delegates for DefaultIvSize, built on first request like
		/// those of DefaultAlgorithmId.
		/// </summary>
		static Delegate cb_getDefaultIvSize;
		#pragma warning disable 0169
		static Delegate GetGetDefaultIvSizeHandler ()
		{
			if (cb_getDefaultIvSize == null)
				cb_getDefaultIvSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultIvSize);
			return cb_getDefaultIvSize;
		}

		static int n_GetDefaultIvSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultIvSize;
		}

		#pragma warning restore 0169

		static Delegate cb_setDefaultIvSize_I;
		#pragma warning disable 0169
		static Delegate GetSetDefaultIvSize_IHandler ()
		{
			if (cb_setDefaultIvSize_I == null)
				cb_setDefaultIvSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultIvSize_I);
			return cb_setDefaultIvSize_I;
		}

		/// <summary>
		/// Java's setDefaultIvSize arrives here and is routed through the managed setter.
		/// </summary>
		static void n_SetDefaultIvSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultIvSize = p0;
		}

		#pragma warning restore 0169

		static IntPtr id_getDefaultIvSize;
		static IntPtr id_setDefaultIvSize_I;
		public virtual int DefaultIvSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/method[@name='getDefaultIvSize' and count(parameter)=0]"
			[Register ("getDefaultIvSize", "()I", "GetGetDefaultIvSizeHandler")]
			get {
				if (id_getDefaultIvSize == IntPtr.Zero)
					id_getDefaultIvSize = JNIEnv.GetMethodID (class_ref, "getDefaultIvSize", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDefaultIvSize);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultIvSize", "()I"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/method[@name='setDefaultIvSize' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDefaultIvSize", "(I)V", "GetSetDefaultIvSize_IHandler")]
			set {
				if (id_setDefaultIvSize_I == IntPtr.Zero)
					id_setDefaultIvSize_I = JNIEnv.GetMethodID (class_ref, "setDefaultIvSize", "(I)V");
				try {

					// The IV size is sent as a single int JValue, with the same threshold check as
					// the getter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDefaultIvSize_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultIvSize", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate for getDefault_KID. Java receives the key ID as a java.util.UUID
		/// object.
		/// </summary>
		static Delegate cb_getDefault_KID;
		#pragma warning disable 0169
		static Delegate GetGetDefault_KIDHandler ()
		{
			if (cb_getDefault_KID == null)
				cb_getDefault_KID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefault_KID);
			return cb_getDefault_KID;
		}

		static IntPtr n_GetDefault_KID (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the UUID returned by the
			// managed getter, as the method's result.
			return JNIEnv.ToLocalJniHandle (__this.Default_KID);
		}

		#pragma warning restore 0169

		static Delegate cb_setDefault_KID_Ljava_util_UUID_;
		#pragma warning disable 0169
		static Delegate GetSetDefault_KID_Ljava_util_UUID_Handler ()
		{
			if (cb_setDefault_KID_Ljava_util_UUID_ == null)
				cb_setDefault_KID_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefault_KID_Ljava_util_UUID_);
			return cb_setDefault_KID_Ljava_util_UUID_;
		}

		static void n_SetDefault_KID_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming UUID reference belongs to the Java caller, so it is wrapped without
			// taking ownership before it reaches the managed setter.
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Default_KID = p0;
		}

		#pragma warning restore 0169

		static IntPtr id_getDefault_KID;
		static IntPtr id_setDefault_KID_Ljava_util_UUID_;
		public virtual global::Java.Util.UUID Default_KID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/method[@name='getDefault_KID' and count(parameter)=0]"
			[Register ("getDefault_KID", "()Ljava/util/UUID;", "GetGetDefault_KIDHandler")]
			get {
				if (id_getDefault_KID == IntPtr.Zero)
					id_getDefault_KID = JNIEnv.GetMethodID (class_ref, "getDefault_KID", "()Ljava/util/UUID;");
				try {

					// The UUID comes back as a local reference. GetObject with TransferLocalRef
					// makes the returned wrapper its owner, so the getter does not delete it.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallObjectMethod  (Handle, id_getDefault_KID), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefault_KID", "()Ljava/util/UUID;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractTrackEncryptionBox']/method[@name='setDefault_KID' and count(parameter)=1 and parameter[1][@type='java.util.UUID']]"
			[Register ("setDefault_KID", "(Ljava/util/UUID;)V", "GetSetDefault_KID_Ljava_util_UUID_Handler")]
			set {
				if (id_setDefault_KID_Ljava_util_UUID_ == IntPtr.Zero)
					id_setDefault_KID_Ljava_util_UUID_ = JNIEnv.GetMethodID (class_ref, "setDefault_KID", "(Ljava/util/UUID;)V");
				try {

					// The UUID is passed as an object JValue built from the managed wrapper,
					// matching the (Ljava/util/UUID;)V signature.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setDefault_KID_Ljava_util_UUID_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefault_KID", "(Ljava/util/UUID;)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate and method ID for _parseDetails. The delegate takes the JNI
		/// environment, the this reference and the ByteBuffer reference.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// The Java caller owns both references, so both peers are looked up with DoNotTransfer
		/// before _parseDetails receives the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}

		#pragma warning restore 0169

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// getContent follows the same path: the ByteBuffer is wrapped without ownership and passed
		/// to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractTrackEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}

		#pragma warning restore 0169
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractTrackEncryptionBox", DoNotGenerateAcw=true)]
	internal partial class AbstractTrackEncryptionBoxInvoker : AbstractTrackEncryptionBox {
		/// <summary>
		/// Wraps Java objects typed as this abstract class whose real class has no managed
		/// counterpart.
		/// </summary>
		public AbstractTrackEncryptionBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Overriding ThresholdType makes the invoker count as the threshold type. Its accessors
		/// therefore call Java virtually and reach the actual Java subclass's implementation, and
		/// no managed override exists to loop back into.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractTrackEncryptionBoxInvoker); }
		}
	}
}
