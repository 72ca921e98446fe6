/*
 * Exposes a Java sample-encryption box object to managed code through JNI. Three protected
 * properties read and write the Java fields algorithmId, ivSize and kid directly, each through a
 * field ID looked up once and then reused. The other properties call the matching Java methods
 * through method IDs cached the same way. Each getter or setter makes either a virtual or a
 * nonvirtual Java call, chosen by comparing the runtime type with ThresholdType. Static n_
 * callbacks, whose delegates the Get...Handler methods named in the Register attributes build on
 * demand, let Java calls reach managed overrides. The invoker subclass wraps Java instances whose
 * concrete class has no managed type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", DoNotGenerateAcw=true)]
	public abstract partial class AbstractSampleEncryptionBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// JNI field ID of the Java int field algorithmId. It stays IntPtr.Zero until AlgorithmId
		/// is first read or written, and then both accessors reuse it.
		/// </summary>
		static IntPtr algorithmId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/field[@name='algorithmId']"
		[Register ("algorithmId")]
		protected int AlgorithmId {
			get {
				// The ID is resolved against class_ref with the JNI type descriptor "I", which
				// means a Java int.
				if (algorithmId_jfieldId == IntPtr.Zero)
					algorithmId_jfieldId = JNIEnv.GetFieldID (class_ref, "algorithmId", "I");
				// Reads the field straight from the Java object behind Handle. No Java getter
				// runs, so nothing overridden on either side can intercept this read.
				return JNIEnv.GetIntField (Handle, algorithmId_jfieldId);
			}
			set {
				if (algorithmId_jfieldId == IntPtr.Zero)
					algorithmId_jfieldId = JNIEnv.GetFieldID (class_ref, "algorithmId", "I");
				try {
					// Writes the int into the Java field directly. An int needs no JNI reference,
					// so the finally has nothing to release.
					JNIEnv.SetField (Handle, algorithmId_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for ivSize, filled lazily in the same way as algorithmId_jfieldId.
		/// </summary>
		static IntPtr ivSize_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/field[@name='ivSize']"
		[Register ("ivSize")]
		protected int IvSize {
			get {
				if (ivSize_jfieldId == IntPtr.Zero)
					ivSize_jfieldId = JNIEnv.GetFieldID (class_ref, "ivSize", "I");
				return JNIEnv.GetIntField (Handle, ivSize_jfieldId);
			}
			set {
				if (ivSize_jfieldId == IntPtr.Zero)
					ivSize_jfieldId = JNIEnv.GetFieldID (class_ref, "ivSize", "I");
				try {
					JNIEnv.SetField (Handle, ivSize_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached field ID for kid. Its descriptor "[B" marks a Java byte array.
		/// </summary>
		static IntPtr kid_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/field[@name='kid']"
		[Register ("kid")]
		protected IList<byte> Kid {
			get {
				if (kid_jfieldId == IntPtr.Zero)
					kid_jfieldId = JNIEnv.GetFieldID (class_ref, "kid", "[B");
				// The field value comes back as a JNI local reference. TransferLocalRef hands that
				// reference to the JavaArray wrapper, which then owns it, so this getter must not
				// delete it.
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (JNIEnv.GetObjectField (Handle, kid_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (kid_jfieldId == IntPtr.Zero)
					kid_jfieldId = JNIEnv.GetFieldID (class_ref, "kid", "[B");
				// Turns the managed list into a Java byte array and yields a local reference to it
				// for the field assignment.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					JNIEnv.SetField (Handle, kid_jfieldId, native_value);
				} finally {
					// The local reference is released in finally, so it is freed even if SetField
					// throws. Once set, the Java field keeps the array reachable on the Java side.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Attaches this peer to an existing Java object. transfer says whether the peer takes over
		/// the given reference.
		/// </summary>
		protected AbstractSampleEncryptionBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the Java constructor with signature (String, byte[]), used by the
		/// NewObject path below.
		/// </summary>
		static IntPtr id_ctor_Ljava_lang_String_;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/constructor[@name='AbstractSampleEncryptionBox' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@name='userType' and @type='byte[]']]"
		[Register (".ctor", "(Ljava/lang/String;[B)V", "")]
		protected AbstractSampleEncryptionBox (string p0, byte[] p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java object already exists and this peer is being bound
			// to it, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments become JNI local references here. They are released in the finally on
			// every path, including the early return of the subclass branch.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				// A managed subclass needs its Java object created through its own registered Java
				// type so that Java calls reach its overrides. For a class MyBox deriving from
				// this one, GetType() is MyBox, so this branch runs.
				if (GetType () != typeof (AbstractSampleEncryptionBox)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;[B)V", new JValue (native_p0), new JValue (native_p1)),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split in two, and SetHandle binds the peer to the new handle
					// between StartCreateInstance and FinishCreateInstance. Both calls pass the
					// same signature and arguments.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;[B)V", new JValue (native_p0), new JValue (native_p1));
					return;
				}

				// Caches the constructor ID on first use. NewObject then returns a local
				// reference, which SetHandle takes over through TransferLocalRef.
				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;[B)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1)),
						JniHandleOwnership.TransferLocalRef);
			} finally {
				// The string reference is released on every path, so it never leaks.
				JNIEnv.DeleteLocalRef (native_p0);
				// The array is copied and freed only when one was passed. CopyArray writes the
				// Java array's current bytes back into p1, so any change the Java constructor made
				// to the array shows up in the caller's managed array.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}

		/// <summary>
		/// Per-class cache for the Java class handle. new hides the inherited member of the same
		/// name, so this class keeps a handle of its own instead of its base's.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass looks the class up by its JNI path only while java_class_handle is
				// still zero. After that it returns the cached handle.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the managed type this binding
		/// stands for. The accessors below compare GetType() against ThresholdType to choose their
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractSampleEncryptionBox); }
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed callback of getContentSize. It is built once by
		/// GetGetContentSizeHandler, the handler named in the Register attribute on ContentSize.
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
		/// Entry point from Java. It finds the managed peer for the Java this reference with
		/// DoNotTransfer, because that reference belongs to the JNI caller, and returns the peer's
		/// ContentSize, which may be overridden.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		#pragma warning restore 0169

		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// The method ID for the virtual path is cached here. The nonvirtual branch below
				// looks up its own ID against ThresholdClass on every call.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// When GetType() equals ThresholdType, a virtual Java call is used. For a
					// managed subclass MyBox the types differ, and a virtual call would reach the
					// Java override, which forwards back into MyBox through n_GetContentSize.
					// Calling the Java implementation nonvirtually on ThresholdClass avoids that
					// loop, so base.ContentSize inside MyBox runs Java's code.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback delegate and method ID for getEntrySizes, both cached lazily like the
		/// ContentSize pair.
		/// </summary>
		static Delegate cb_getEntrySizes;
		static IntPtr id_getEntrySizes;
		#pragma warning disable 0169
		static Delegate GetGetEntrySizesHandler ()
		{
			if (cb_getEntrySizes == null)
				cb_getEntrySizes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntrySizes);
			return cb_getEntrySizes;
		}

		static IntPtr n_GetEntrySizes (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list into a Java List and returns a local reference to it as the
			// JNI result.
			return JavaList<global::Java.Lang.Short>.ToLocalJniHandle (__this.EntrySizes);
		}

		#pragma warning restore 0169

		public virtual global::System.Collections.Generic.IList<global::Java.Lang.Short> EntrySizes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getEntrySizes' and count(parameter)=0]"
			[Register ("getEntrySizes", "()Ljava/util/List;", "GetGetEntrySizesHandler")]
			get {
				if (id_getEntrySizes == IntPtr.Zero)
					id_getEntrySizes = JNIEnv.GetMethodID (class_ref, "getEntrySizes", "()Ljava/util/List;");
				try {

					// A JavaList wrapper takes ownership of the returned local reference through
					// TransferLocalRef. Its elements are Java.Lang.Short objects, not managed
					// shorts.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Java.Lang.Short>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntrySizes), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Java.Lang.Short>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntrySizes", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_isOverrideTrackEncryptionBoxParameters;
		static IntPtr id_isOverrideTrackEncryptionBoxParameters;
		#pragma warning disable 0169
		static Delegate GetIsOverrideTrackEncryptionBoxParametersHandler ()
		{
			if (cb_isOverrideTrackEncryptionBoxParameters == null)
				cb_isOverrideTrackEncryptionBoxParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsOverrideTrackEncryptionBoxParameters);
			return cb_isOverrideTrackEncryptionBoxParameters;
		}

		/// <summary>
		/// Java-side entry for isOverrideTrackEncryptionBoxParameters. It forwards to the managed
		/// property, so a subclass override answers the Java call.
		/// </summary>
		static bool n_IsOverrideTrackEncryptionBoxParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsOverrideTrackEncryptionBoxParameters;
		}

		#pragma warning restore 0169

		protected virtual bool IsOverrideTrackEncryptionBoxParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='isOverrideTrackEncryptionBoxParameters' and count(parameter)=0]"
			[Register ("isOverrideTrackEncryptionBoxParameters", "()Z", "GetIsOverrideTrackEncryptionBoxParametersHandler")]
			get {
				if (id_isOverrideTrackEncryptionBoxParameters == IntPtr.Zero)
					id_isOverrideTrackEncryptionBoxParameters = JNIEnv.GetMethodID (class_ref, "isOverrideTrackEncryptionBoxParameters", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isOverrideTrackEncryptionBoxParameters);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOverrideTrackEncryptionBoxParameters", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getOffsetToFirstIV;
		static IntPtr id_getOffsetToFirstIV;
		#pragma warning disable 0169
		static Delegate GetGetOffsetToFirstIVHandler ()
		{
			if (cb_getOffsetToFirstIV == null)
				cb_getOffsetToFirstIV = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffsetToFirstIV);
			return cb_getOffsetToFirstIV;
		}

		static int n_GetOffsetToFirstIV (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OffsetToFirstIV;
		}

		#pragma warning restore 0169

		public virtual int OffsetToFirstIV {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='getOffsetToFirstIV' and count(parameter)=0]"
			[Register ("getOffsetToFirstIV", "()I", "GetGetOffsetToFirstIVHandler")]
			get {
				if (id_getOffsetToFirstIV == IntPtr.Zero)
					id_getOffsetToFirstIV = JNIEnv.GetMethodID (class_ref, "getOffsetToFirstIV", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getOffsetToFirstIV);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getOffsetToFirstIV", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// SubSampleEncryption has separate callback delegates for its Java getter and setter.
		/// Their method IDs are declared just before the property.
		/// </summary>
		static Delegate cb_isSubSampleEncryption;
		#pragma warning disable 0169
		static Delegate GetIsSubSampleEncryptionHandler ()
		{
			if (cb_isSubSampleEncryption == null)
				cb_isSubSampleEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSubSampleEncryption);
			return cb_isSubSampleEncryption;
		}

		static bool n_IsSubSampleEncryption (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SubSampleEncryption;
		}

		#pragma warning restore 0169

		static Delegate cb_setSubSampleEncryption_Z;
		#pragma warning disable 0169
		static Delegate GetSetSubSampleEncryption_ZHandler ()
		{
			if (cb_setSubSampleEncryption_Z == null)
				cb_setSubSampleEncryption_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetSubSampleEncryption_Z);
			return cb_setSubSampleEncryption_Z;
		}

		/// <summary>
		/// Java's setSubSampleEncryption arrives here with the JNI boolean as p0. The value goes
		/// through the managed setter, so an override of that setter runs.
		/// </summary>
		static void n_SetSubSampleEncryption_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SubSampleEncryption = p0;
		}

		#pragma warning restore 0169

		static IntPtr id_isSubSampleEncryption;
		static IntPtr id_setSubSampleEncryption_Z;
		public virtual bool SubSampleEncryption {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='isSubSampleEncryption' and count(parameter)=0]"
			[Register ("isSubSampleEncryption", "()Z", "GetIsSubSampleEncryptionHandler")]
			get {
				if (id_isSubSampleEncryption == IntPtr.Zero)
					id_isSubSampleEncryption = JNIEnv.GetMethodID (class_ref, "isSubSampleEncryption", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isSubSampleEncryption);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSubSampleEncryption", "()Z"));
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='AbstractSampleEncryptionBox']/method[@name='setSubSampleEncryption' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setSubSampleEncryption", "(Z)V", "GetSetSubSampleEncryption_ZHandler")]
			set {
				if (id_setSubSampleEncryption_Z == IntPtr.Zero)
					id_setSubSampleEncryption_Z = JNIEnv.GetMethodID (class_ref, "setSubSampleEncryption", "(Z)V");
				try {

					// The setter dispatches the same way as the getter. It passes the value as one
					// boolean JValue to match the (Z)V signature.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setSubSampleEncryption_Z, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubSampleEncryption", "(Z)V"), new JValue (value));
				} finally {
				}
			}
		}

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
		/// Java calls _parseDetails with a ByteBuffer. Both the this reference and the buffer are
		/// resolved with DoNotTransfer because the caller still owns them, and the buffer is then
		/// passed to the managed _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// getContent follows the same path: the caller-owned ByteBuffer is wrapped without taking
		/// ownership and passed to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.AbstractSampleEncryptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}

		#pragma warning restore 0169
	}

	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/AbstractSampleEncryptionBox", DoNotGenerateAcw=true)]
	internal partial class AbstractSampleEncryptionBoxInvoker : AbstractSampleEncryptionBox {
		/// <summary>
		/// Wraps a Java instance whose concrete class has no managed type. The abstract base class
		/// cannot be instantiated itself.
		/// </summary>
		public AbstractSampleEncryptionBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Returning the invoker's own type makes GetType() == ThresholdType true for invoker
		/// instances. Their accessors then call Java virtually and reach the real Java subclass's
		/// implementation.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AbstractSampleEncryptionBoxInvoker); }
		}
	}
}
