/*
 * Lets managed code use a Java box object of class com/googlecode/mp4parser/boxes/MLPSpecificBox
 * through JNI, and lets Java call back into managed overrides. Managed-to-Java calls go through
 * property accessors that look up a Java method ID once, cache it in a static field, and invoke it
 * on Handle. Java-to-managed calls arrive in the static n_* methods, which the runtime reaches
 * through the delegates returned by the Get*Handler methods named in each Register attribute. The
 * class handle, method IDs and delegates are static and shared by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='MLPSpecificBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/MLPSpecificBox", DoNotGenerateAcw=true)]
	public partial class MLPSpecificBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Holds the Java class reference; it stays IntPtr.Zero until class_ref first resolves it.
		/// </summary>
		internal static IntPtr java_class_handle;

		internal static IntPtr class_ref {
			get {
				// Passing the field by ref lets FindClass store the lookup result there, so the
				// class is searched for only on the first access.
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/MLPSpecificBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class whose own implementation the non-virtual calls below must reach
		/// when this object is a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Accessors compare GetType() with this value to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MLPSpecificBox); }
		}

		/// <summary>
		/// Used when a Java object already exists and needs a managed wrapper; transfer tells the
		/// wrapper whether it takes ownership of javaReference.
		/// </summary>
		protected MLPSpecificBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached JNI ID of the no-argument Java constructor, looked up on the first direct
		/// construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='MLPSpecificBox']/constructor[@name='MLPSpecificBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public MLPSpecificBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, so creating a second one must
			// be avoided.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass the Java object must be an instance of the subclass's own
				// Java type, so creation goes by GetType() rather than class_ref.
				if (GetType () != typeof (MLPSpecificBox)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// SetHandle runs before FinishCreateInstance so the managed object already
					// holds its handle while the Java constructor runs.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once and reused for every later direct
				// construction.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// TransferLocalRef above made this wrapper the owner of the new reference, and
				// this call runs the "()V" constructor on it.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached callback delegate; it is created on the first handler request and the same
		/// instance is returned afterwards.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on ContentSize names this method, so the runtime calls it to get
		/// the delegate it binds to Java's getContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the current JNI call, so the
			// wrapper must not take ownership of it.
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// The "()J" signature means the Java method takes no arguments and returns a 64-bit long,
		/// matching this property's type.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='MLPSpecificBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// Method IDs stay valid while the class is loaded, so the lookup happens only once
				// and later calls skip it.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// A managed subclass's Java type routes getContentSize back to managed code;
					// calling it virtually from here would re-enter the override, so the
					// non-virtual call on ThresholdClass reaches the base Java implementation
					// instead.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getFormat_info;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate bound to Java's getFormat_info, created once and then reused.
		/// </summary>
		static Delegate GetGetFormat_infoHandler ()
		{
			if (cb_getFormat_info == null)
				cb_getFormat_info = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFormat_info);
			return cb_getFormat_info;
		}

		static int n_GetFormat_info (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed wrapper for the calling Java object and returns its possibly
			// overridden Format_info.
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Format_info;
		}
#pragma warning restore 0169

		static Delegate cb_setFormat_info_I;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate bound to Java's setFormat_info, created once and then reused.
		/// </summary>
		static Delegate GetSetFormat_info_IHandler ()
		{
			if (cb_setFormat_info_I == null)
				cb_setFormat_info_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetFormat_info_I);
			return cb_setFormat_info_I;
		}

		/// <summary>
		/// p0 is the int Java passes to setFormat_info. The managed setter runs so an override can
		/// see the value; the property declaration here supplies that setter.
		/// </summary>
		static void n_SetFormat_info_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The Java reference is resolved to the existing managed peer without taking ownership
			// of it.
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Format_info = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFormat_info;
		static IntPtr id_setFormat_info_I;
		/// <summary>
		/// Virtual so a managed subclass can override it; Java calls to getFormat_info and
		/// setFormat_info on such a subclass then arrive through the n_ methods above.
		/// </summary>
		public virtual int Format_info {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='MLPSpecificBox']/method[@name='getFormat_info' and count(parameter)=0]"
			[Register ("getFormat_info", "()I", "GetGetFormat_infoHandler")]
			get {
				if (id_getFormat_info == IntPtr.Zero)
					id_getFormat_info = JNIEnv.GetMethodID (class_ref, "getFormat_info", "()I");
				try {

					// Same dispatch rule as ContentSize: a direct call when the object is exactly
					// this class, otherwise a non-virtual call whose method ID is looked up on
					// every call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getFormat_info);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFormat_info", "()I"));
				} finally {
				}
			}
			// "(I)V" describes a Java method that takes one int and returns void.
			[Register ("setFormat_info", "(I)V", "GetSetFormat_info_IHandler")]
			set {
				if (id_setFormat_info_I == IntPtr.Zero)
					id_setFormat_info_I = JNIEnv.GetMethodID (class_ref, "setFormat_info", "(I)V");
				try {
					// Setting Format_info to 5 wraps 5 in a JValue and passes it as the single int
					// argument of setFormat_info.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFormat_info_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFormat_info", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getPeak_data_rate;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate bound to Java's getPeak_data_rate, created once and then reused.
		/// </summary>
		static Delegate GetGetPeak_data_rateHandler ()
		{
			if (cb_getPeak_data_rate == null)
				cb_getPeak_data_rate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPeak_data_rate);
			return cb_getPeak_data_rate;
		}

		static int n_GetPeak_data_rate (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer and returns its Peak_data_rate, so an override's value is
			// the one that reaches Java.
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Peak_data_rate;
		}
#pragma warning restore 0169

		static Delegate cb_setPeak_data_rate_I;
#pragma warning disable 0169
		static Delegate GetSetPeak_data_rate_IHandler ()
		{
			if (cb_setPeak_data_rate_I == null)
				cb_setPeak_data_rate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetPeak_data_rate_I);
			return cb_setPeak_data_rate_I;
		}

		static void n_SetPeak_data_rate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from Java, for example 48000, is assigned through the managed setter, which
			// a subclass override may intercept.
			__this.Peak_data_rate = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getPeak_data_rate;
		static IntPtr id_setPeak_data_rate_I;
		/// <summary>
		/// Reads and writes an int through getPeak_data_rate and setPeak_data_rate, following the
		/// same caching and dispatch pattern as Format_info.
		/// </summary>
		public virtual int Peak_data_rate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='MLPSpecificBox']/method[@name='getPeak_data_rate' and count(parameter)=0]"
			[Register ("getPeak_data_rate", "()I", "GetGetPeak_data_rateHandler")]
			get {
				if (id_getPeak_data_rate == IntPtr.Zero)
					id_getPeak_data_rate = JNIEnv.GetMethodID (class_ref, "getPeak_data_rate", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getPeak_data_rate);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getPeak_data_rate", "()I"));
				} finally {
				}
			}
			[Register ("setPeak_data_rate", "(I)V", "GetSetPeak_data_rate_IHandler")]
			set {
				if (id_setPeak_data_rate_I == IntPtr.Zero)
					id_setPeak_data_rate_I = JNIEnv.GetMethodID (class_ref, "setPeak_data_rate", "(I)V");
				try {
					// When the object is exactly this class the cached setter ID is used,
					// otherwise the setter is looked up on ThresholdClass and called
					// non-virtually.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setPeak_data_rate_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPeak_data_rate", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getReserved;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate bound to Java's getReserved, created once and then reused.
		/// </summary>
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReserved);
			return cb_getReserved;
		}

		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed peer so that Java reads the managed Reserved value, including
			// any override.
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved;
		}
#pragma warning restore 0169

		static Delegate cb_setReserved_I;
#pragma warning disable 0169
		static Delegate GetSetReserved_IHandler ()
		{
			if (cb_setReserved_I == null)
				cb_setReserved_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReserved_I);
			return cb_setReserved_I;
		}

		static void n_SetReserved_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getReserved;
		static IntPtr id_setReserved_I;
		/// <summary>
		/// Int property mapped to getReserved and setReserved, with the IDs cached in
		/// id_getReserved and id_setReserved_I.
		/// </summary>
		public virtual int Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='MLPSpecificBox']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				if (id_getReserved == IntPtr.Zero)
					id_getReserved = JNIEnv.GetMethodID (class_ref, "getReserved", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getReserved);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved", "()I"));
				} finally {
				}
			}
			[Register ("setReserved", "(I)V", "GetSetReserved_IHandler")]
			set {
				if (id_setReserved_I == IntPtr.Zero)
					id_setReserved_I = JNIEnv.GetMethodID (class_ref, "setReserved", "(I)V");
				try {
					// Chooses a virtual or non-virtual setReserved call depending on whether this
					// object's type is exactly this class.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReserved_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getReserved2;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate bound to Java's getReserved2, created once and then reused.
		/// </summary>
		static Delegate GetGetReserved2Handler ()
		{
			if (cb_getReserved2 == null)
				cb_getReserved2 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReserved2);
			return cb_getReserved2;
		}

		static int n_GetReserved2 (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved2;
		}
#pragma warning restore 0169

		static Delegate cb_setReserved2_I;
#pragma warning disable 0169
		static Delegate GetSetReserved2_IHandler ()
		{
			if (cb_setReserved2_I == null)
				cb_setReserved2_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReserved2_I);
			return cb_setReserved2_I;
		}

		static void n_SetReserved2_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			// The int Java passed to setReserved2 is stored through the managed property, which
			// may be overridden.
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reserved2 = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getReserved2;
		static IntPtr id_setReserved2_I;
		/// <summary>
		/// Int property mapped to getReserved2 and setReserved2, with the same caching and dispatch
		/// rules as Reserved.
		/// </summary>
		public virtual int Reserved2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='MLPSpecificBox']/method[@name='getReserved2' and count(parameter)=0]"
			[Register ("getReserved2", "()I", "GetGetReserved2Handler")]
			get {
				if (id_getReserved2 == IntPtr.Zero)
					id_getReserved2 = JNIEnv.GetMethodID (class_ref, "getReserved2", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getReserved2);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved2", "()I"));
				} finally {
				}
			}
			[Register ("setReserved2", "(I)V", "GetSetReserved2_IHandler")]
			set {
				if (id_setReserved2_I == IntPtr.Zero)
					id_setReserved2_I = JNIEnv.GetMethodID (class_ref, "setReserved2", "(I)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReserved2_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved2", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that the runtime binds to Java's _parseDetails taking a
		/// java.nio.ByteBuffer.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The buffer reference is wrapped without ownership transfer, so both the wrapper and
			// the caller point at the same Java ByteBuffer.
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Hands the buffer to the managed _parseDetails, so a subclass override receives the
			// exact Java buffer.
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the delegate that the runtime binds to Java's getContent taking a
		/// java.nio.ByteBuffer.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.MLPSpecificBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetContent gets the same Java ByteBuffer that was passed to getContent, so anything
			// it writes lands in that buffer.
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Static slots for the _parseDetails and getContent method IDs; like the other id_ fields
		/// they start at IntPtr.Zero.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
