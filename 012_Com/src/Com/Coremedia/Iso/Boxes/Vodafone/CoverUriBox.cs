/*
 * Binds a Java box that holds a cover URI string and reports its content size, so managed code can
 * read and write the URI through JNI. Calls from managed code resolve a JNI method ID on first
 * use, cache it in a static field, and then invoke Java, virtually for the exact type and
 * nonvirtually for managed subclasses. Calls from Java go through the n_ functions, which find the
 * managed peer from its handle and use the managed member. The Register attributes name the
 * Get...Handler methods, which build those callbacks lazily.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Vodafone
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='CoverUriBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/vodafone/CoverUriBox", DoNotGenerateAcw=true)]
	public partial class CoverUriBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// Class handle cached by JNIEnv.FindClass; zero until the first lookup. It hides the base
		/// class's field so this binding resolves its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup in this class goes through here, so the class is found only once.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/vodafone/CoverUriBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// The class that nonvirtual calls target when GetType() is a managed subclass, so those
		/// calls reach this class's Java code and not an override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each accessor to choose between virtual and nonvirtual JNI
		/// calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (CoverUriBox); }
		}

		/// <summary>
		/// Attaches to a Java object that already exists; the transfer mode says who owns the
		/// incoming reference.
		/// </summary>
		protected CoverUriBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='CoverUriBox']/constructor[@name='CoverUriBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CoverUriBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already attached, for example when the Java side
			// created the object first, so a second Java instance is not made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a subclass, the Java object is created from the Java type generated for that
				// subclass, so Java calls to overridden methods come back to managed code.
				if (GetType () != typeof (CoverUriBox)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// The handle is set before the Java constructor runs here, so any callback
					// made during construction can find this peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor ID is looked up once; if two threads race, both store the same
				// value.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle takes over the local reference returned by StartCreateInstance.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Static cache for the getContentSize callback, which keeps the delegate referenced once
		/// Java has registered it.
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
		/// Java-to-managed bridge for getContentSize; the receiver is looked up without taking its
		/// reference, and the long is returned as it is.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// The descriptor ()J declares a Java long return, which is why the call uses
		/// CallLongMethod.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='CoverUriBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// A nonvirtual call for subclasses stops a managed override that calls base
					// from looping back into itself through Java's virtual dispatch.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getCoverUri;
#pragma warning disable 0169
		static Delegate GetGetCoverUriHandler ()
		{
			if (cb_getCoverUri == null)
				cb_getCoverUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCoverUri);
			return cb_getCoverUri;
		}

		/// <summary>
		/// Gives Java a new string reference built from the managed CoverUri.
		/// </summary>
		static IntPtr n_GetCoverUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.CoverUri);
		}
#pragma warning restore 0169

		static Delegate cb_setCoverUri_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The setter's Register attribute names this method as the source of the setCoverUri
		/// callback.
		/// </summary>
		static Delegate GetSetCoverUri_Ljava_lang_String_Handler ()
		{
			if (cb_setCoverUri_Ljava_lang_String_ == null)
				cb_setCoverUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCoverUri_Ljava_lang_String_);
			return cb_setCoverUri_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string without taking ownership and assigns it to the managed
		/// property.
		/// </summary>
		static void n_SetCoverUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CoverUri = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the getter and the setter, each resolved the first time its accessor
		/// runs.
		/// </summary>
		static IntPtr id_getCoverUri;
		static IntPtr id_setCoverUri_Ljava_lang_String_;
		/// <summary>
		/// The getter and the setter are both bound.
		/// </summary>
		public virtual unsafe string CoverUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='CoverUriBox']/method[@name='getCoverUri' and count(parameter)=0]"
			[Register ("getCoverUri", "()Ljava/lang/String;", "GetGetCoverUriHandler")]
			get {
				if (id_getCoverUri == IntPtr.Zero)
					id_getCoverUri = JNIEnv.GetMethodID (class_ref, "getCoverUri", "()Ljava/lang/String;");
				try {
					// TransferLocalRef lets GetString free the local string reference that the
					// Java call returns.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCoverUri), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoverUri", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The handler named here lets Java's setCoverUri reach a managed override of this
			// setter.
			[Register ("setCoverUri", "(Ljava/lang/String;)V", "GetSetCoverUri_Ljava_lang_String_Handler")]
			set {
				if (id_setCoverUri_Ljava_lang_String_ == IntPtr.Zero)
					id_setCoverUri_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCoverUri", "(Ljava/lang/String;)V");
				// Creates a local Java string for the argument; this reference must be freed once
				// the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Same virtual or nonvirtual choice as the getter; the subclass path looks up
					// its method ID on every call.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setCoverUri_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoverUri", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					// Runs in finally so the local string reference is released even when the Java
					// call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate cache for _parseDetails; its Action signature takes the environment, the
		/// receiver and one ByteBuffer and returns nothing.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the receiver and the buffer without owning their references, then passes the
		/// buffer to the managed _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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

		/// <summary>
		/// Passes the Java buffer to the managed GetContent in the same way as the parse bridge
		/// above.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.CoverUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Slots for the buffer methods' IDs; like the other id_ fields, zero means not yet looked
		/// up.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
