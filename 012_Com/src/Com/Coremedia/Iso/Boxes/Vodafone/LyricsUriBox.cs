/*
 * Binds a Java box holding a lyrics URI string and its content size, so managed code can get and
 * set the URI over JNI. The accessors look up a JNI method ID once, keep it in a static field, and
 * call into Java: virtually when the object is exactly this type, and nonvirtually through
 * ThresholdClass when it is a managed subclass. Java reaches managed overrides through the n_
 * functions. Those functions come from the Get...Handler methods named in each Register attribute;
 * they find the managed peer from the Java handle and use its member.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Vodafone
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='LyricsUriBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/vodafone/LyricsUriBox", DoNotGenerateAcw=true)]
	public partial class LyricsUriBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// Class handle that JNIEnv.FindClass caches on first use; it hides the base class's field
		/// so this type has its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// All of this class's method-ID lookups start here, so the class is found only once.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/vodafone/LyricsUriBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used as the target of nonvirtual calls made for managed subclasses, so this class's Java
		/// code runs rather than an override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor checks GetType() against this to decide whether an ordinary virtual call
		/// is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LyricsUriBox); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; the transfer mode decides whether this
		/// object owns that reference.
		/// </summary>
		protected LyricsUriBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, resolved only on the exact-type path and then reused.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='LyricsUriBox']/constructor[@name='LyricsUriBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LyricsUriBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An attached handle means the Java object already exists, for example when Java
			// created it and activated this peer, so no new Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own generated Java type, so Java's
				// calls to overridden methods come back to the managed overrides.
				if (GetType () != typeof (LyricsUriBox)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only after SetHandle, so callbacks made during
					// construction can find this peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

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
		/// The delegate is cached statically, so it is built once and stays referenced after Java
		/// registers it.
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
		/// Java calls in here for getContentSize; the receiver is resolved without taking its
		/// reference, and the managed long is returned unchanged.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// The descriptor ()J declares a long return, which matches CallLongMethod.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='LyricsUriBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// A nonvirtual call for subclasses keeps a managed override that calls base
					// from dispatching back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getLyricsUri;
#pragma warning disable 0169
		static Delegate GetGetLyricsUriHandler ()
		{
			if (cb_getLyricsUri == null)
				cb_getLyricsUri = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLyricsUri);
			return cb_getLyricsUri;
		}

		/// <summary>
		/// Returns a new Java string made from the managed LyricsUri to the Java caller.
		/// </summary>
		static IntPtr n_GetLyricsUri (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LyricsUri);
		}
#pragma warning restore 0169

		static Delegate cb_setLyricsUri_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The setter's Register attribute names this method as the source of the setLyricsUri
		/// callback.
		/// </summary>
		static Delegate GetSetLyricsUri_Ljava_lang_String_Handler ()
		{
			if (cb_setLyricsUri_Ljava_lang_String_ == null)
				cb_setLyricsUri_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetLyricsUri_Ljava_lang_String_);
			return cb_setLyricsUri_Ljava_lang_String_;
		}

		/// <summary>
		/// The string is read without taking ownership of the Java reference and stored in the
		/// property.
		/// </summary>
		static void n_SetLyricsUri_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.LyricsUri = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter method IDs; each is zero until its accessor first runs.
		/// </summary>
		static IntPtr id_getLyricsUri;
		static IntPtr id_setLyricsUri_Ljava_lang_String_;
		/// <summary>
		/// The getter and the setter are both bound.
		/// </summary>
		public virtual unsafe string LyricsUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='LyricsUriBox']/method[@name='getLyricsUri' and count(parameter)=0]"
			[Register ("getLyricsUri", "()Ljava/lang/String;", "GetGetLyricsUriHandler")]
			get {
				if (id_getLyricsUri == IntPtr.Zero)
					id_getLyricsUri = JNIEnv.GetMethodID (class_ref, "getLyricsUri", "()Ljava/lang/String;");
				try {
					// GetString frees the returned local string reference because of
					// TransferLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLyricsUri), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLyricsUri", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Names the handler that lets Java's setLyricsUri reach a managed override of this
			// setter.
			[Register ("setLyricsUri", "(Ljava/lang/String;)V", "GetSetLyricsUri_Ljava_lang_String_Handler")]
			set {
				if (id_setLyricsUri_Ljava_lang_String_ == IntPtr.Zero)
					id_setLyricsUri_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setLyricsUri", "(Ljava/lang/String;)V");
				// Creates a local Java string for the value; the finally block below frees it.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// Exact type uses the cached ID and a virtual call; a subclass looks up the ID
					// on each call and calls nonvirtually.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLyricsUri_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLyricsUri", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					// Frees the local reference even when the Java call throws, so repeated sets
					// do not build up local references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cache for the _parseDetails callback; the Action takes the environment, the receiver and
		/// one ByteBuffer.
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
			global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Passes the buffer on to the managed GetContent in the same way.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.LyricsUriBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// ID slots for the two buffer methods; zero means not yet looked up, as with the other id_
		/// fields.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
