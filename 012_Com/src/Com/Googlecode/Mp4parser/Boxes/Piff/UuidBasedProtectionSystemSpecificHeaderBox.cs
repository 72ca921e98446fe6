/*
 * Gives managed code access, through JNI, to a Java box that holds a protection system ID, a
 * protection-specific header object and string forms of both, plus a static byte-array field. Each
 * member forwards to a Java method or field, and the class reference and every ID are cached in
 * static fields on first use. Accessors make a virtual JNI call for an exact instance and a
 * non-virtual one for a managed subclass. The n_ callbacks, handed out by the Get...Handler
 * methods, let Java reach managed overrides. Object values cross as JNI references, and ownership
 * passes to the wrapper that receives them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Piff
{
    /// <java-name>
    /// com/googlecode/mp4parser/boxes/piff/UuidBasedProtectionSystemSpecificHeaderBox
    /// </java-name>
    [global::Android.Runtime.Register("com/googlecode/mp4parser/boxes/piff/UuidBasedProtectionSystemSpecificHeaderBox", DoNotGenerateAcw=true)]
    public partial class UuidBasedProtectionSystemSpecificHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Filled by FindClass through its ref argument on the first class_ref read and reused by
		/// every later lookup, both static and instance.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <java-name>
		/// com/googlecode/mp4parser/boxes/piff/UuidBasedProtectionSystemSpecificHeaderBox
		/// </java-name>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/piff/UuidBasedProtectionSystemSpecificHeaderBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared with GetType() in every instance accessor: equality means the object is exactly
		/// this binding, and any other type is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UuidBasedProtectionSystemSpecificHeaderBox); }
		}

		/// <summary>
		/// Field ID for the static USER_TYPE array; it stays zero until UserType is first read or
		/// written, and both accessors share it.
		/// </summary>
		static IntPtr USER_TYPE_jfieldId;
		/// <summary>
		/// Wraps an existing Java object by handle; transfer decides whether the wrapper takes over
		/// that reference.
		/// </summary>
		protected UuidBasedProtectionSystemSpecificHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='UuidBasedProtectionSystemSpecificHeaderBox']/constructor[@name='UuidBasedProtectionSystemSpecificHeaderBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe UuidBasedProtectionSystemSpecificHeaderBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the base constructor attached a peer; going on
			// would create a second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// Subclasses create an instance of their own registered Java type from GetType(),
				// so Java-side virtual calls reach their overrides; only the exact type uses
				// class_ref and the cached constructor ID.
				if (GetType () != typeof (UuidBasedProtectionSystemSpecificHeaderBox)) {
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
				// StartCreateInstance allocates the object and FinishCreateInstance runs its
				// no-argument constructor; TransferLocalRef lets the wrapper adopt the local
				// reference.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getContentSize;
		/// <summary>
		/// Named by the Register attribute on ContentSize; it gives the runtime a delegate to
		/// n_GetContentSize, built once and cached, for binding a managed override.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property on the managed peer, so a subclass override supplies the
			// long value Java receives.
			return __this.ContentSize;
		}

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='UuidBasedProtectionSystemSpecificHeaderBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// An exact instance gets a virtual call; a subclass gets a non-virtual call to
					// this class's method, since a virtual one would return through the callback
					// into the override and loop when that override calls base. The subclass path
					// resolves its method ID on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getProtectionSpecificHeader;
		static Delegate GetGetProtectionSpecificHeaderHandler ()
		{
			if (cb_getProtectionSpecificHeader == null)
				cb_getProtectionSpecificHeader = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProtectionSpecificHeader);
			return cb_getProtectionSpecificHeader;
		}

		static IntPtr n_GetProtectionSpecificHeader (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed header wrapper is returned to Java as a new local reference, which
			// becomes the Java method's return value.
			return JNIEnv.ToLocalJniHandle (__this.ProtectionSpecificHeader);
		}

		static Delegate cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_;
		static Delegate GetSetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_Handler ()
		{
			if (cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ == null)
				cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_);
			return cb_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_;
		}

		static void n_SetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument handle is borrowed, hence DoNotTransfer, and the wrapped header is
			// stored through the property setter so any managed override of it runs.
			global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ProtectionSpecificHeader = p0;
		}

		static IntPtr id_getProtectionSpecificHeader;
		static IntPtr id_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='UuidBasedProtectionSystemSpecificHeaderBox']/method[@name='getProtectionSpecificHeader' and count(parameter)=0]"
		public virtual unsafe global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader ProtectionSpecificHeader {
			[Register ("getProtectionSpecificHeader", "()Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;", "GetGetProtectionSpecificHeaderHandler")]
			get {
				if (id_getProtectionSpecificHeader == IntPtr.Zero)
					id_getProtectionSpecificHeader = JNIEnv.GetMethodID (class_ref, "getProtectionSpecificHeader", "()Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;");
				try {

					// TransferLocalRef gives the new wrapper the local reference returned by Java,
					// so no separate release is needed here.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (JNIEnv.CallObjectMethod  (Handle, id_getProtectionSpecificHeader), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.ProtectionSpecificHeader> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProtectionSpecificHeader", "()Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setProtectionSpecificHeader", "(Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;)V", "GetSetProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_Handler")]
			set {
				// The setter keeps its own cached method ID, apart from the getter's, because get
				// and set are distinct Java methods.
				if (id_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ == IntPtr.Zero)
					id_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_ = JNIEnv.GetMethodID (class_ref, "setProtectionSpecificHeader", "(Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;)V");
				try {
					// JValue carries the header's JNI reference as the single object argument; the
					// same virtual or non-virtual choice as in the getter applies.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setProtectionSpecificHeader_Lcom_googlecode_mp4parser_boxes_piff_ProtectionSpecificHeader_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setProtectionSpecificHeader", "(Lcom/googlecode/mp4parser/boxes/piff/ProtectionSpecificHeader;)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getProtectionSpecificHeaderString;
		static Delegate GetGetProtectionSpecificHeaderStringHandler ()
		{
			if (cb_getProtectionSpecificHeaderString == null)
				cb_getProtectionSpecificHeaderString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProtectionSpecificHeaderString);
			return cb_getProtectionSpecificHeaderString;
		}

		static IntPtr n_GetProtectionSpecificHeaderString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is converted into a new Java string as the return value; for an
			// exact instance, Java's own getter runs and this callback is not involved.
			return JNIEnv.NewString (__this.ProtectionSpecificHeaderString);
		}

		static IntPtr id_getProtectionSpecificHeaderString;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='UuidBasedProtectionSystemSpecificHeaderBox']/method[@name='getProtectionSpecificHeaderString' and count(parameter)=0]"
		public virtual unsafe string ProtectionSpecificHeaderString {
			[Register ("getProtectionSpecificHeaderString", "()Ljava/lang/String;", "GetGetProtectionSpecificHeaderStringHandler")]
			get {
				if (id_getProtectionSpecificHeaderString == IntPtr.Zero)
					id_getProtectionSpecificHeaderString = JNIEnv.GetMethodID (class_ref, "getProtectionSpecificHeaderString", "()Ljava/lang/String;");
				try {

					// GetString builds the managed string from the returned Java string and, with
					// TransferLocalRef, releases that local reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getProtectionSpecificHeaderString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getProtectionSpecificHeaderString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSystemId;
		static Delegate GetGetSystemIdHandler ()
		{
			if (cb_getSystemId == null)
				cb_getSystemId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemId);
			return cb_getSystemId;
		}

		static IntPtr n_GetSystemId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The UUID wrapper from the managed property goes back to Java as a new local
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.SystemId);
		}

		static Delegate cb_setSystemId_Ljava_util_UUID_;
		static Delegate GetSetSystemId_Ljava_util_UUID_Handler ()
		{
			if (cb_setSystemId_Ljava_util_UUID_ == null)
				cb_setSystemId_Ljava_util_UUID_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSystemId_Ljava_util_UUID_);
			return cb_setSystemId_Ljava_util_UUID_;
		}

		static void n_SetSystemId_Ljava_util_UUID_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Util.UUID p0 = global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Wraps the borrowed UUID handle and assigns it through the virtual setter, so a
			// subclass's setter override receives the value Java passed.
			__this.SystemId = p0;
		}

		static IntPtr id_getSystemId;
		static IntPtr id_setSystemId_Ljava_util_UUID_;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='UuidBasedProtectionSystemSpecificHeaderBox']/method[@name='getSystemId' and count(parameter)=0]"
		public virtual unsafe global::Java.Util.UUID SystemId {
			[Register ("getSystemId", "()Ljava/util/UUID;", "GetGetSystemIdHandler")]
			get {
				if (id_getSystemId == IntPtr.Zero)
					id_getSystemId = JNIEnv.GetMethodID (class_ref, "getSystemId", "()Ljava/util/UUID;");
				try {

					// As with ProtectionSpecificHeader, the returned UUID wrapper takes ownership
					// of the local reference from Java.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (JNIEnv.CallObjectMethod  (Handle, id_getSystemId), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Util.UUID> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSystemId", "()Ljava/util/UUID;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setSystemId", "(Ljava/util/UUID;)V", "GetSetSystemId_Ljava_util_UUID_Handler")]
			set {
				if (id_setSystemId_Ljava_util_UUID_ == IntPtr.Zero)
					id_setSystemId_Ljava_util_UUID_ = JNIEnv.GetMethodID (class_ref, "setSystemId", "(Ljava/util/UUID;)V");
				try {
					// Passes the UUID's JNI reference through JValue; a subclass again gets the
					// non-virtual call, so its override can call base without recursion.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setSystemId_Ljava_util_UUID_, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSystemId", "(Ljava/util/UUID;)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getSystemIdString;
		static Delegate GetGetSystemIdStringHandler ()
		{
			if (cb_getSystemIdString == null)
				cb_getSystemIdString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSystemIdString);
			return cb_getSystemIdString;
		}

		static IntPtr n_GetSystemIdString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same conversion as the header-string callback: the managed string becomes a new Java
			// string returned to the caller.
			return JNIEnv.NewString (__this.SystemIdString);
		}

		static IntPtr id_getSystemIdString;
		// Metadata.xml XPath method reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='UuidBasedProtectionSystemSpecificHeaderBox']/method[@name='getSystemIdString' and count(parameter)=0]"
		public virtual unsafe string SystemIdString {
			[Register ("getSystemIdString", "()Ljava/lang/String;", "GetGetSystemIdStringHandler")]
			get {
				if (id_getSystemIdString == IntPtr.Zero)
					id_getSystemIdString = JNIEnv.GetMethodID (class_ref, "getSystemIdString", "()Ljava/lang/String;");
				try {

					// An exact instance calls through the cached ID; a subclass resolves the ID on
					// ThresholdClass on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSystemIdString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSystemIdString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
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
		/// Entry point for a managed _parseDetails override; the box and the ByteBuffer are
		/// borrowed references, so neither wrapper takes ownership before forwarding.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

		/// <summary>
		/// Same shape for GetContent: the ByteBuffer is wrapped without ownership and passed to the
		/// managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.UuidBasedProtectionSystemSpecificHeaderBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Java field 'USER_TYPE'
		// Metadata.xml XPath field reference: path="/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='UuidBasedProtectionSystemSpecificHeaderBox']/field[@name='USER_TYPE']"
		[Register ("USER_TYPE")]
		public static global::System.Collections.Generic.IList<byte> UserType {
			// A static field is read through the class reference rather than an instance handle,
			// and [B is the JNI descriptor for byte[].
			get {
				if (USER_TYPE_jfieldId == IntPtr.Zero)
					USER_TYPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_TYPE", "[B");
				// Each get reads the field's current value, and the returned array wrapper takes
				// over its local reference.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, USER_TYPE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (USER_TYPE_jfieldId == IntPtr.Zero)
					USER_TYPE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER_TYPE", "[B");
				// The list is turned into a new local reference to a Java byte array, which
				// becomes the field's new value.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);;
				try {
					JNIEnv.SetStaticField (class_ref, USER_TYPE_jfieldId, native_value);
				} finally {
					// Deleted in finally so the local reference is released even when
					// SetStaticField throws; the field itself still refers to the array.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}
