/*
 * Wraps an abstract Java cue box whose text Content can be read and written and whose Size is
 * reported as a long. Content, Size and GetBox each have a Java-to-managed callback, so a C#
 * subclass can override them and serve calls made from Java. Going the other way, the getters and
 * the setter call Java through lazily cached method IDs. They use the usual test: a virtual call
 * for an exact type, a non-virtual call on this Java class for a managed subclass.
 * AbstractCueBoxInvoker is the concrete type that wraps Java instances when no more specific
 * managed type applies.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes
{
	/// <summary>
	/// Generated C# wrapper for the Java type <c>com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes.AbstractCueBox</c>
	/// </summary>
	[Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/AbstractCueBox", DoNotGenerateAcw=true)]
	public abstract partial class AbstractCueBox : global::Com.Mp4parser.Streaming.WriteOnlyBox
	{
		/// <summary>
		/// Cached JNI class reference. It is zero until class_ref first resolves it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/AbstractCueBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Class used for the non-virtual calls made when a managed subclass of AbstractCueBox is
		/// the runtime type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Here the test GetType() == ThresholdType matches no object, because AbstractCueBox is
		/// abstract. A user subclass takes the non-virtual path, and the invoker overrides this
		/// value to take the virtual one.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (AbstractCueBox); }
		}

		/// <summary>
		/// Wraps an existing Java reference. Being protected, it is reached only from subclasses
		/// and from the invoker.
		/// </summary>
		protected AbstractCueBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;

		static Delegate cb_getContent;
#pragma warning disable 0169
		static Delegate GetGetContentHandler ()
		{
			if (cb_getContent == null)
				cb_getContent = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetContent);
			return cb_getContent;
		}

		/// <summary>
		/// The managed Content, possibly overridden, is returned to Java as a newly created Java
		/// string.
		/// </summary>
		static IntPtr n_GetContent (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Content);
		}
#pragma warning restore 0169

		static Delegate cb_setContent_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetContent_Ljava_lang_String_Handler ()
		{
			if (cb_setContent_Ljava_lang_String_ == null)
				cb_setContent_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetContent_Ljava_lang_String_);
			return cb_setContent_Ljava_lang_String_;
		}

		/// <summary>
		/// Java keeps ownership of the string argument (DoNotTransfer). It is converted into a
		/// managed string before the setter runs.
		/// </summary>
		static void n_SetContent_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Content = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getContent;
		static IntPtr id_setContent_Ljava_lang_String_;
		/// <summary>
		/// Virtual, so a subclass can override the getter and the setter separately.
		/// </summary>
		public virtual unsafe string Content {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes']/class[@name='AbstractCueBox']/method[@name='getContent' and count(parameter)=0]"
			[Register ("getContent", "()Ljava/lang/String;", "GetGetContentHandler")]
			get {
				if (id_getContent == IntPtr.Zero)
					id_getContent = JNIEnv.GetMethodID (class_ref, "getContent", "()Ljava/lang/String;");
				try {

					// An exact-type instance calls getContent virtually. A managed subclass calls
					// it non-virtually so an override calling base does not re-enter itself.
					// TransferLocalRef frees the returned local reference once it has been read
					// into the string.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getContent), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setContent", "(Ljava/lang/String;)V", "GetSetContent_Ljava_lang_String_Handler")]
			set {
				if (id_setContent_Ljava_lang_String_ == IntPtr.Zero)
					id_setContent_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setContent", "(Ljava/lang/String;)V");
				// NewString creates a local Java string. The finally block deletes it after the
				// call, whether the call returns or throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setContent_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setContent", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getSize;
#pragma warning disable 0169
		static Delegate GetGetSizeHandler ()
		{
			if (cb_getSize == null)
				cb_getSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSize);
			return cb_getSize;
		}

		/// <summary>
		/// Size is a primitive long, so the managed value goes back to Java without conversion.
		/// </summary>
		static long n_GetSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Size;
		}
#pragma warning restore 0169

		static IntPtr id_getSize;
		/// <summary>
		/// Overrides the base box's Size with this Java class's getSize and returns the long result
		/// directly.
		/// </summary>
		public override unsafe long Size {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks.webvtt.sampleboxes']/class[@name='AbstractCueBox']/method[@name='getSize' and count(parameter)=0]"
			[Register ("getSize", "()J", "GetGetSizeHandler")]
			get {
				if (id_getSize == IntPtr.Zero)
					id_getSize = JNIEnv.GetMethodID (class_ref, "getSize", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getBox_Ljava_nio_channels_WritableByteChannel_;
#pragma warning disable 0169
		static Delegate GetGetBox_Ljava_nio_channels_WritableByteChannel_Handler ()
		{
			if (cb_getBox_Ljava_nio_channels_WritableByteChannel_ == null)
				cb_getBox_Ljava_nio_channels_WritableByteChannel_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetBox_Ljava_nio_channels_WritableByteChannel_);
			return cb_getBox_Ljava_nio_channels_WritableByteChannel_;
		}

		/// <summary>
		/// Wraps the Java channel argument without taking ownership and calls the managed GetBox,
		/// so a managed subclass can write the box content into that channel.
		/// </summary>
		static void n_GetBox_Ljava_nio_channels_WritableByteChannel_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Webvtt.Sampleboxes.AbstractCueBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.Channels.IWritableByteChannel p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.Channels.IWritableByteChannel> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetBox (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getBox_Ljava_nio_channels_WritableByteChannel_;
	}

	/// <summary>
	/// An abstract class cannot be instantiated, so Java objects of any concrete subclass are
	/// wrapped with this type instead. Because its ThresholdType equals its own runtime type, every
	/// call through it takes the virtual path and reaches the Java subclass's implementation.
	/// </summary>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/webvtt/sampleboxes/AbstractCueBox", DoNotGenerateAcw=true)]
	internal class AbstractCueBoxInvoker : AbstractCueBox {

		/// <summary>
		/// Only passes the reference and its ownership mode to the base wrapper constructor; there
		/// is no other setup.
		/// </summary>
		public AbstractCueBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override Type ThresholdType {
			get { return typeof (AbstractCueBoxInvoker); }
		}
	}

}
