/*
 * Wraps the abstract Java AppleDataBox type, forwarding each member through JNI to the Java object
 * behind Handle. It exposes DataCountry, DataLanguage, DataType, LanguageString and ContentSize,
 * plus protected helpers that take or return a ByteBuffer. Each Java method gets a static
 * method-ID cache and a wrapper that calls virtually when the instance's type equals ThresholdType
 * and non-virtually on ThresholdClass otherwise. It also gets an n_ callback with a lazily built
 * delegate, through which Java reaches managed overrides. DataLength, ParseData and WriteData are
 * abstract, so a concrete binding such as AppleCoverBox must supply them.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Apple
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']"
	/// <java-name>
	/// com/googlecode/mp4parser/boxes/apple/AppleDataBox
	/// </java-name>
    [global::Android.Runtime.RegisterAttribute("com/googlecode/mp4parser/boxes/apple/AppleDataBox", DoNotGenerateAcw=true)]
    public abstract partial class AppleDataBox : global::Com.Googlecode.Mp4parser.AbstractBox 
	{
		/// <summary>
		/// Caches the resolved Java class. AppleCoverBox declares its own field with this name, so
		/// each binding resolves and keeps its own Java class.
		/// </summary>
		internal static IntPtr java_class_handle;

		// MonoDroid generated
		protected AppleDataBox(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// MonoDroid generated
		internal static new IntPtr class_ref {
			get {
				// Method IDs in this class come from the AppleDataBox Java class. A virtual JNI
				// call with such an ID still runs the version in the Java object's actual class,
				// following normal JNI dispatch.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/apple/AppleDataBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used by the non-virtual branch of every wrapper. A derived binding overrides this with
		/// its own Java class, so the non-virtual call reaches the nearest bound Java
		/// implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A derived binding overrides this. For an AppleCoverBox instance, GetType() and
		/// ThresholdType are both AppleCoverBox, so the wrappers in this class take their virtual
		/// branch for it as well.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AppleDataBox); }
		}

		static IntPtr id_ctor_Ljava_lang_String_I;

		/// <summary>
		/// Delegate cache for the getContentSize callback. The Register attribute on ContentSize
		/// names GetGetContentSizeHandler, which creates the delegate on first request.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls this when getContentSize is invoked on a managed subclass. The result is
		/// returned as a 64-bit long, matching the J in the ()J signature.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Overrides ContentSize from AbstractBox by calling the Java getContentSize.
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// Example: for a managed class MyBox : AppleCoverBox, GetType() is MyBox and
					// ThresholdType is AppleCoverBox, so CallNonvirtualLongMethod runs
					// AppleCoverBox's Java version without looping back through a managed
					// override. The method ID is fetched each time because ThresholdClass varies
					// with the runtime type.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getDataCountry;
#pragma warning disable 0169
		static Delegate GetGetDataCountryHandler ()
		{
			if (cb_getDataCountry == null)
				cb_getDataCountry = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataCountry);
			return cb_getDataCountry;
		}

		/// <summary>
		/// Getter callback: the Java this pointer is turned back into its managed wrapper without
		/// taking ownership, and the int is returned unchanged.
		/// </summary>
		static int n_GetDataCountry (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataCountry;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter bridge for DataCountry exists so that managed overrides can be called from
		/// Java. The managed property below has a getter and a setter.
		/// </summary>
		static Delegate cb_setDataCountry_I;
#pragma warning disable 0169
		static Delegate GetSetDataCountry_IHandler ()
		{
			if (cb_setDataCountry_I == null)
				cb_setDataCountry_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDataCountry_I);
			return cb_setDataCountry_I;
		}

		/// <summary>
		/// Setter callback: Java passes a plain int, so no conversion is needed before assigning
		/// DataCountry on the managed wrapper, which dispatches to any override.
		/// </summary>
		static void n_SetDataCountry_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataCountry = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getDataCountry;
		/// <summary>
		/// This setter method ID is used by the setter of the property below.
		/// </summary>
		static IntPtr id_setDataCountry_I;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/property[@name='DataCountry']"
		public virtual unsafe int DataCountry {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getDataCountry' and count(parameter)=0]"
			[Register ("getDataCountry", "()I", "GetGetDataCountryHandler")]
			get {
				// The getter and setter keep separate method IDs, each cached the first time that
				// accessor runs.
				if (id_getDataCountry == IntPtr.Zero)
					id_getDataCountry = JNIEnv.GetMethodID (class_ref, "getDataCountry", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDataCountry);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataCountry", "()I"));
				} finally {
				}
			}
			[Register ("setDataCountry", "(I)V", "GetSetDataCountry_IHandler")]
			set {
				if (id_setDataCountry_I == IntPtr.Zero)
					id_setDataCountry_I = JNIEnv.GetMethodID (class_ref, "setDataCountry", "(I)V");
				try {
					// The int value is wrapped in a JValue. For a managed subclass, the
					// non-virtual call makes ThresholdClass's Java setDataCountry store it, rather
					// than going back to the managed setter.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDataCountry_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataCountry", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// DataLanguage follows the same get and set pattern as DataCountry, with its own pair of
		/// callback delegates and method IDs.
		/// </summary>
		static Delegate cb_getDataLanguage;
#pragma warning disable 0169
		static Delegate GetGetDataLanguageHandler ()
		{
			if (cb_getDataLanguage == null)
				cb_getDataLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataLanguage);
			return cb_getDataLanguage;
		}

		static int n_GetDataLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataLanguage;
		}
#pragma warning restore 0169

		static Delegate cb_setDataLanguage_I;
#pragma warning disable 0169
		static Delegate GetSetDataLanguage_IHandler ()
		{
			if (cb_setDataLanguage_I == null)
				cb_setDataLanguage_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDataLanguage_I);
			return cb_setDataLanguage_I;
		}

		/// <summary>
		/// Java enters here to reach a managed override of the DataLanguage setter. The int arrives
		/// unconverted and is assigned through the virtual property.
		/// </summary>
		static void n_SetDataLanguage_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DataLanguage = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getDataLanguage;
		/// <summary>
		/// This setter method ID is used by the setter of the DataLanguage property.
		/// </summary>
		static IntPtr id_setDataLanguage_I;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/property[@name='DataLanguage']"
		public virtual unsafe int DataLanguage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getDataLanguage' and count(parameter)=0]"
			[Register ("getDataLanguage", "()I", "GetGetDataLanguageHandler")]
			get {
				// The getter's method ID is cached on first use. The setter below fills its own ID
				// separately.
				if (id_getDataLanguage == IntPtr.Zero)
					id_getDataLanguage = JNIEnv.GetMethodID (class_ref, "getDataLanguage", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDataLanguage);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataLanguage", "()I"));
				} finally {
				}
			}
			[Register ("setDataLanguage", "(I)V", "GetSetDataLanguage_IHandler")]
			set {
				if (id_setDataLanguage_I == IntPtr.Zero)
					id_setDataLanguage_I = JNIEnv.GetMethodID (class_ref, "setDataLanguage", "(I)V");
				try {
					// As with DataCountry, the non-virtual branch looks up setDataLanguage on
					// ThresholdClass on every call, because that class depends on the runtime
					// type.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDataLanguage_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataLanguage", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback for the abstract DataLength. Java reaches the managed implementation through
		/// n_GetDataLength, which reads the property virtually, so AppleCoverBox.DataLength or a
		/// further override answers.
		/// </summary>
		static Delegate cb_getDataLength;
#pragma warning disable 0169
		static Delegate GetGetDataLengthHandler ()
		{
			if (cb_getDataLength == null)
				cb_getDataLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataLength);
			return cb_getDataLength;
		}

		static int n_GetDataLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataLength;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getDataLength' and count(parameter)=0]"
		[Register ("getDataLength", "()I", "GetGetDataLengthHandler")]
		protected abstract int DataLength { get; }
		/// <summary>
		/// DataType is read-only: only a getter is registered, so it has one callback delegate and
		/// one method ID.
		/// </summary>
		static Delegate cb_getDataType;
#pragma warning disable 0169
		static Delegate GetGetDataTypeHandler ()
		{
			if (cb_getDataType == null)
				cb_getDataType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDataType);
			return cb_getDataType;
		}

		static int n_GetDataType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DataType;
		}
#pragma warning restore 0169

		static IntPtr id_getDataType;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/property[@name='DataType']"
		public virtual unsafe int DataType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getDataType' and count(parameter)=0]"
			[Register ("getDataType", "()I", "GetGetDataTypeHandler")]
			get {
				// The method ID is cached on first use. Both branches return the Java int as is.
				if (id_getDataType == IntPtr.Zero)
					id_getDataType = JNIEnv.GetMethodID (class_ref, "getDataType", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getDataType);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataType", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getLanguageString;
#pragma warning disable 0169
		static Delegate GetGetLanguageStringHandler ()
		{
			if (cb_getLanguageString == null)
				cb_getLanguageString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguageString);
			return cb_getLanguageString;
		}

		/// <summary>
		/// Java enters here for getLanguageString on a managed subclass.
		/// </summary>
		static IntPtr n_GetLanguageString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a new Java string, and its local reference
			// is what Java receives.
			return JNIEnv.NewString (__this.LanguageString);
		}
#pragma warning restore 0169

		static IntPtr id_getLanguageString;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/property[@name='LanguageString']"
		public virtual unsafe string LanguageString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='getLanguageString' and count(parameter)=0]"
			[Register ("getLanguageString", "()Ljava/lang/String;", "GetGetLanguageStringHandler")]
			get {
				if (id_getLanguageString == IntPtr.Zero)
					id_getLanguageString = JNIEnv.GetMethodID (class_ref, "getLanguageString", "()Ljava/lang/String;");
				try {

					// GetString converts the returned java.lang.String into a managed string.
					// TransferLocalRef makes it release the local reference afterwards.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLanguageString), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguageString", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Bridges Java's _parseDetails(ByteBuffer) to the managed _parseDetails method on the
		/// wrapper found for the Java object.
		/// </summary>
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
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer is wrapped without taking ownership, because the local reference belongs
			// to the Java caller.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		/// <summary>
		/// Callback for getContent(ByteBuffer). The wrapper passed to the managed GetContent refers
		/// to the caller's own Java buffer, so any changes made to it act on that buffer.
		/// </summary>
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
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		static Delegate cb_parseData_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParseData_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseData_Ljava_nio_ByteBuffer_ == null)
				cb_parseData_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ParseData_Ljava_nio_ByteBuffer_);
			return cb_parseData_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Java calls this for the abstract parseData. The managed ParseData is virtual, so the
		/// concrete override, such as AppleCoverBox.ParseData, receives the buffer.
		/// </summary>
		static void n_ParseData_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ParseData (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='parseData' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("parseData", "(Ljava/nio/ByteBuffer;)V", "GetParseData_Ljava_nio_ByteBuffer_Handler")]
		protected abstract void ParseData (global::Java.Nio.ByteBuffer p0);

		static Delegate cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ == null)
				cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_);
			return cb_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Returns a Java object rather than void, so the managed result has to be handed back as a
		/// JNI handle.
		/// </summary>
		static IntPtr n_ParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the ByteBuffer the managed method
			// returned, which is the form a JNI return value needs.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ParseDataLength4ccTypeCountryLanguageAndReturnRest (p0));
			return __ret;
		}

		[Register ("parseDataLength4ccTypeCountryLanguageAndReturnRest", "(Ljava/nio/ByteBuffer;)Ljava/nio/ByteBuffer;", "GetParseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_Handler")]
		protected virtual unsafe global::Java.Nio.ByteBuffer ParseDataLength4ccTypeCountryLanguageAndReturnRest (global::Java.Nio.ByteBuffer p0)
		{
			if (id_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parseDataLength4ccTypeCountryLanguageAndReturnRest", "(Ljava/nio/ByteBuffer;)Ljava/nio/ByteBuffer;");
			try {
				// The ByteBuffer wrapper takes over the local reference through TransferLocalRef,
				// so no separate DeleteLocalRef is needed. The argument p0 goes over as a JValue
				// object reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod (Handle, id_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parseDataLength4ccTypeCountryLanguageAndReturnRest", "(Ljava/nio/ByteBuffer;)Ljava/nio/ByteBuffer;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for parseDataLength4ccTypeCountryLanguageAndReturnRest, declared after its
		/// wrapper and filled on the wrapper's first call.
		/// </summary>
		static IntPtr id_parseDataLength4ccTypeCountryLanguageAndReturnRest_Ljava_nio_ByteBuffer_;

		static Delegate cb_writeData;
#pragma warning disable 0169
		static Delegate GetWriteDataHandler ()
		{
			if (cb_writeData == null)
				cb_writeData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_WriteData);
			return cb_writeData;
		}

		static IntPtr n_WriteData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed WriteData result, from whichever concrete subclass overrides it, is
			// copied into a new Java byte array for the Java caller.
			return JNIEnv.NewArray (__this.WriteData ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.apple']/class[@name='AppleDataBox']/method[@name='writeData' and count(parameter)=0]"
		[Register ("writeData", "()[B", "GetWriteDataHandler")]
		protected abstract byte[] WriteData ();

		/// <summary>
		/// Callback delegate for writeDataLength4ccTypeCountryLanguage, built on first request by
		/// the handler named in the Register attribute below.
		/// </summary>
		static Delegate cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetWriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ == null)
				cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_WriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_);
			return cb_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_;
		}

		static void n_WriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Apple.AppleDataBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// As with GetContent, the managed method receives a wrapper around the caller's own
			// Java ByteBuffer, not a copy.
			__this.WriteDataLength4ccTypeCountryLanguage (p0);
		}

		[Register ("writeDataLength4ccTypeCountryLanguage", "(Ljava/nio/ByteBuffer;)V", "GetWriteDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_Handler")]
		protected virtual unsafe void WriteDataLength4ccTypeCountryLanguage (global::Java.Nio.ByteBuffer p0)
		{
			if (id_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "writeDataLength4ccTypeCountryLanguage", "(Ljava/nio/ByteBuffer;)V");
			try {
				// The ByteBuffer goes over as a JValue object reference, so the Java method acts
				// on the same buffer the caller holds. A managed subclass is routed non-virtually
				// to ThresholdClass's Java version.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "writeDataLength4ccTypeCountryLanguage", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for writeDataLength4ccTypeCountryLanguage, declared after its wrapper and
		/// filled on the wrapper's first call.
		/// </summary>
		static IntPtr id_writeDataLength4ccTypeCountryLanguage_Ljava_nio_ByteBuffer_;

	}
}
