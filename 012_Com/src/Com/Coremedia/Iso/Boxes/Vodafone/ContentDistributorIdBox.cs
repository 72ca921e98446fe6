/*
 * Gives managed code read access to a Java box object's distributor ID, language and content size
 * through JNI. Each property getter looks up a JNI method ID once, keeps it in a static field, and
 * then calls into Java. The n_ functions handle calls in the other direction: Java invokes them,
 * and they find the managed peer from its handle and read the managed property. The Get...Handler
 * methods build those callbacks lazily, and the Register attributes name them so the runtime can
 * find them. ThresholdType and ThresholdClass decide whether each call dispatches virtually or
 * goes straight to this class's Java implementation.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes.Vodafone
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='ContentDistributorIdBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/vodafone/ContentDistributorIdBox", DoNotGenerateAcw=true)]
	public partial class ContentDistributorIdBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {

		/// <summary>
		/// Holds the class handle that JNIEnv.FindClass fills in on first use; zero means it has
		/// not been looked up yet. It hides the base field, so this type keeps its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup below starts here, so the class is found once and then reused.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/vodafone/ContentDistributorIdBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used for nonvirtual calls when the managed object is a subclass, so the call runs this
		/// class's Java method rather than an override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(): an exact match allows an ordinary virtual
		/// JNI call, and any other type means a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ContentDistributorIdBox); }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer argument decides whether this object
		/// takes over that JNI reference or leaves it with the caller.
		/// </summary>
		protected ContentDistributorIdBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI ID of the no-argument Java constructor, looked up on the first direct construction
		/// and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='ContentDistributorIdBox']/constructor[@name='ContentDistributorIdBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ContentDistributorIdBox ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be attached when the Java object was created first and this
			// managed peer is being activated for it; creating a second Java instance here would
			// pair the wrapper with the wrong object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own generated Java type, so that
				// Java calls to overridden methods reach the managed overrides.
				if (GetType () != typeof (ContentDistributorIdBox)) {
					// SetHandle takes over the local reference returned by StartCreateInstance, so
					// that reference is not deleted here.
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
					// The Java constructor runs only in this second step, after the handle is set,
					// so callbacks made during construction can already find the managed peer.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Exact-type path: the object is an instance of the bound Java class itself, built
				// with the cached constructor ID.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// The delegate is kept in a static field so the callback registered with Java stays
		/// referenced and is built only once.
		/// </summary>
		static Delegate cb_getContentDistributorId;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method; the runtime calls it to get the
		/// native callback that lets Java's getContentDistributorId reach a managed override.
		/// </summary>
		static Delegate GetGetContentDistributorIdHandler ()
		{
			if (cb_getContentDistributorId == null)
				cb_getContentDistributorId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContentDistributorId);
			return cb_getContentDistributorId;
		}

		static IntPtr n_GetContentDistributorId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the receiver reference belongs to the Java caller; the lookup
			// returns the existing managed peer.
			global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed string into a new Java string reference, which goes back to Java
			// as the method's result.
			return JNIEnv.NewString (__this.ContentDistributorId);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getContentDistributorId; it stays zero until the getter first runs.
		/// </summary>
		static IntPtr id_getContentDistributorId;
		public virtual string ContentDistributorId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='ContentDistributorIdBox']/method[@name='getContentDistributorId' and count(parameter)=0]"
			[Register ("getContentDistributorId", "()Ljava/lang/String;", "GetGetContentDistributorIdHandler")]
			get {
				if (id_getContentDistributorId == IntPtr.Zero)
					id_getContentDistributorId = JNIEnv.GetMethodID (class_ref, "getContentDistributorId", "()Ljava/lang/String;");
				try {
					// For the exact type this is a virtual call, so a Java override still applies.
					// For a subclass it is a nonvirtual call fixed to ThresholdClass, which avoids
					// re-entering the managed override and recursing; that method ID is looked up
					// on every call and is not cached. TransferLocalRef lets GetString release the
					// returned string reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getContentDistributorId), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentDistributorId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java-to-managed bridge for getContentSize; the long value crosses JNI as a jlong
		/// unchanged.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Overrides the base binding; the descriptor ()J marks a Java long return, which matches
		/// CallLongMethod.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='ContentDistributorIdBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// Same dispatch split as the string getters, but the result is a primitive, so
					// there is no reference to release.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getLanguage;
#pragma warning disable 0169
		static Delegate GetGetLanguageHandler ()
		{
			if (cb_getLanguage == null)
				cb_getLanguage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLanguage);
			return cb_getLanguage;
		}

		/// <summary>
		/// Called from Java for getLanguage; returns a fresh Java string built from the managed
		/// Language value.
		/// </summary>
		static IntPtr n_GetLanguage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Language);
		}
#pragma warning restore 0169

		static IntPtr id_getLanguage;
		public virtual string Language {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.vodafone']/class[@name='ContentDistributorIdBox']/method[@name='getLanguage' and count(parameter)=0]"
			[Register ("getLanguage", "()Ljava/lang/String;", "GetGetLanguageHandler")]
			get {
				if (id_getLanguage == IntPtr.Zero)
					id_getLanguage = JNIEnv.GetMethodID (class_ref, "getLanguage", "()Ljava/lang/String;");
				try {
					// Virtual call for the exact type and nonvirtual call for subclasses, as in
					// ContentDistributorId.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getLanguage), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLanguage", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callbacks for the two ByteBuffer methods return nothing and take the environment, the
		/// receiver and one buffer, which is why they use an Action with three pointers.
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
		/// Both the receiver and the buffer are wrapped without taking their references, and the
		/// call is passed on to the managed _parseDetails.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
		/// Same shape as the parse bridge, passing the buffer on to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Vodafone.ContentDistributorIdBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method-ID slots for the two buffer methods; like the other id_ fields, zero means not
		/// yet looked up.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
