/*
 * Wraps a Java box that carries a data format string, so C# can create it, read its content size
 * and read or write DataFormat, and Java can reach managed overrides of those members. Outgoing
 * calls keep method IDs in static fields. They use a virtual call when the runtime type is exactly
 * this class and a nonvirtual call on ThresholdClass for managed subclasses. Incoming calls arrive
 * at the n_ methods through delegates that the handler methods build once. Strings cross the
 * boundary as Java string references that are converted on each call, and the local references are
 * released after use.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OriginalFormatBox']"
	[Register ("com/coremedia/iso/boxes/OriginalFormatBox", DoNotGenerateAcw=true)]
	public unsafe partial class OriginalFormatBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		/// <summary>
		/// Filled by JNIEnv.FindClass through its ref parameter on the first read of class_ref,
		/// then reused.
		/// </summary>
		internal static new IntPtr java_class_handle;

		/// <summary>
		/// ThresholdClass and ThresholdType mark this class as the level at which member calls
		/// switch to nonvirtual dispatch when a managed subclass is in use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OriginalFormatBox); }
		}

		static Delegate cb_getContentSize;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the getContentSize callback delegate once; the runtime finds this method by the
		/// name given in the Register attribute on ContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point when Java calls getContentSize on a subclass-backed object: it wraps the
		/// Java this without owning it and returns the managed ContentSize, so a subclass override
		/// is used.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.OriginalFormatBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.OriginalFormatBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
		#pragma warning restore 0169

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OriginalFormatBox']/constructor[@name='OriginalFormatBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe OriginalFormatBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already bound by the base constructor means a Java object exists, so none
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {


				// For a managed subclass, the Java instance is made from the subclass's own Java
				// type with the no-argument signature, and this class's constructor ID is not
				// used.
				if (GetType () != typeof (OriginalFormatBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// The handle is stored before FinishCreateInstance runs the Java constructor, so
				// the managed peer is already attached during that constructor.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getContentSize;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OriginalFormatBox']/method[@name='getContentSize' and count(parameter)=0]"
		protected override long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// A subclass gets a nonvirtual call to this class's Java method, because a
					// virtual call could land in the Java override that forwards back to the
					// managed property and loop; that method ID is looked up again on each such
					// call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getDataFormat;
	#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate that lets Java getDataFormat reach n_GetDataFormat.
		/// </summary>
		static Delegate GetGetDataFormatHandler ()
		{
			if (cb_getDataFormat == null)
				cb_getDataFormat = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDataFormat);
			return cb_getDataFormat;
		}

		/// <summary>
		/// Reads the managed DataFormat and returns it to Java as a new Java string; the returned
		/// local reference goes back to the Java caller.
		/// </summary>
		static IntPtr  n_GetDataFormat (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.OriginalFormatBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.OriginalFormatBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DataFormat);
		}
	#pragma warning restore 0169

		static Delegate cb_setDataFormat_Ljava_lang_String_;
	#pragma warning disable 0169
		/// <summary>
		/// Creates and caches the delegate for Java setDataFormat calls routed to
		/// n_SetDataFormat_Ljava_lang_String_.
		/// </summary>
		static Delegate GetSetDataFormat_Ljava_lang_String_Handler ()
		{
			if (cb_setDataFormat_Ljava_lang_String_ == null)
				cb_setDataFormat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDataFormat_Ljava_lang_String_);
			return cb_setDataFormat_Ljava_lang_String_;
		}

		static void n_SetDataFormat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.OriginalFormatBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.OriginalFormatBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java string is only read, not owned (DoNotTransfer), so the Java
			// caller's reference stays valid; the managed copy is then assigned to the property.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DataFormat = p0;
		}
	#pragma warning restore 0169

		/// <summary>
		/// Method IDs of the DataFormat getter and setter, each looked up on first use.
		/// </summary>
		static IntPtr id_getDataFormat;
		static IntPtr id_setDataFormat_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='OriginalFormatBox']/method[@name='getDataFormat' and count(parameter)=0]"
		public virtual unsafe string DataFormat {
			[Register ("getDataFormat", "()Ljava/lang/String;", "GetGetDataFormatHandler")]
			get {
				if (id_getDataFormat == IntPtr.Zero)
					id_getDataFormat = JNIEnv.GetMethodID (class_ref, "getDataFormat", "()Ljava/lang/String;");
				try {
					// The returned Java string reference is converted with TransferLocalRef, so
					// the conversion also releases the local reference. A subclass again takes the
					// nonvirtual path to avoid looping through its own Java override.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDataFormat), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDataFormat", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setDataFormat", "(Ljava/lang/String;)V", "GetSetDataFormat_Ljava_lang_String_Handler")]
			set {
				if (id_setDataFormat_Ljava_lang_String_ == IntPtr.Zero)
					id_setDataFormat_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setDataFormat", "(Ljava/lang/String;)V");
				// Converts the managed value into a Java string local reference that the call
				// below receives as its single argument.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Chooses the same virtual or nonvirtual dispatch as the getter, wrapping the
					// string reference in a JValue for the call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDataFormat_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDataFormat", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					// Freed in finally, so the Java string's local reference is released even when
					// the Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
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
			// Wraps the Java this and the ByteBuffer argument without taking ownership, then hands
			// the buffer to the managed _parseDetails.
			global::Com.Coremedia.Iso.Boxes.OriginalFormatBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.OriginalFormatBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			// Same pattern for getContent: both references are borrowed, and the buffer goes to
			// the managed GetContent.
			global::Com.Coremedia.Iso.Boxes.OriginalFormatBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.OriginalFormatBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
	#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		internal static new IntPtr class_ref {
			get {
				// Resolves the class by its JNI name and stores the handle in java_class_handle,
				// so later reads skip the lookup.
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/OriginalFormatBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Builds a peer around an existing Java reference; subclasses and the runtime use it, and
		/// transfer decides whether this peer takes over the reference.
		/// </summary>
		protected OriginalFormatBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
