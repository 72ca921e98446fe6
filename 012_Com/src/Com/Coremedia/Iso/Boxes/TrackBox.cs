/*
 * Binds a Java track box class to .NET, so managed code can create one and read its media box,
 * sample table box and track header box through JNI. Each getter looks up its Java method ID on
 * first use and caches it in a static field, then calls into Java. The n_ callbacks and their
 * handler factories let Java call back into managed overrides of the same getters. The class
 * reference and all cached IDs are static, so every instance shares them.
 */
using System;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TrackBox']"
	[Register ("com/coremedia/iso/boxes/TrackBox", DoNotGenerateAcw=true)]
	public class TrackBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// JNIEnv.FindClass fills this by ref on the first read of class_ref and reuses it on later
		/// reads.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/TrackBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// The getters compare the runtime type with ThresholdType and fall back to ThresholdClass
		/// for non-virtual calls when they differ.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TrackBox); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected TrackBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TrackBox']/constructor[@name='TrackBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TrackBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle may already be set, for example through the wrapping constructor path, so
			// no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java peer is built from the subclass's own
				// registered Java type, so Java calls to overridden getters reach managed code.
				if (GetType () != typeof (TrackBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact TrackBox type gets here; its "()V" constructor ID is cached once
				// and reused for later instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getMediaBox;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on MediaBox names this factory, and the delegate is built only
		/// once. Java uses it when a managed subclass overrides getMediaBox.
		/// </summary>
		static Delegate GetGetMediaBoxHandler ()
		{
			if (cb_getMediaBox == null)
				cb_getMediaBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMediaBox);
			return cb_getMediaBox;
		}

		static IntPtr n_GetMediaBox (IntPtr jnienv, IntPtr native__this)
		{
			// The Java this is wrapped without taking ownership, because the reference belongs to
			// the calling Java frame.
			global::Com.Coremedia.Iso.Boxes.TrackBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// This reads the managed property, which may be an override, and hands Java a new
			// local reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.MediaBox);
		}
#pragma warning restore 0169

		static IntPtr id_getMediaBox;
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.MediaBox MediaBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TrackBox']/method[@name='getMediaBox' and count(parameter)=0]"
			[Register ("getMediaBox", "()Lcom/coremedia/iso/boxes/MediaBox;", "GetGetMediaBoxHandler")]
			get {
				if (id_getMediaBox == IntPtr.Zero)
					id_getMediaBox = JNIEnv.GetMethodID (class_ref, "getMediaBox", "()Lcom/coremedia/iso/boxes/MediaBox;");
				try {

					// A subclass gets a non-virtual call on ThresholdClass, which runs the Java
					// base getter. A virtual call would route back through n_GetMediaBox into the
					// override and recurse. That branch looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaBox> (JNIEnv.CallObjectMethod  (Handle, id_getMediaBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.MediaBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaBox", "()Lcom/coremedia/iso/boxes/MediaBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getSampleTableBox;
#pragma warning disable 0169
		/// <summary>
		/// Works like GetGetMediaBoxHandler, but for getSampleTableBox.
		/// </summary>
		static Delegate GetGetSampleTableBoxHandler ()
		{
			if (cb_getSampleTableBox == null)
				cb_getSampleTableBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleTableBox);
			return cb_getSampleTableBox;
		}

		static IntPtr n_GetSampleTableBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.TrackBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed SampleTableBox value, which may come from an override, goes back to Java
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.SampleTableBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleTableBox;
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleTableBox SampleTableBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TrackBox']/method[@name='getSampleTableBox' and count(parameter)=0]"
			[Register ("getSampleTableBox", "()Lcom/coremedia/iso/boxes/SampleTableBox;", "GetGetSampleTableBoxHandler")]
			get {
				if (id_getSampleTableBox == IntPtr.Zero)
					id_getSampleTableBox = JNIEnv.GetMethodID (class_ref, "getSampleTableBox", "()Lcom/coremedia/iso/boxes/SampleTableBox;");
				try {

					// TransferLocalRef lets the returned wrapper take over the local reference
					// that the call produced.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleTableBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleTableBox", "()Lcom/coremedia/iso/boxes/SampleTableBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTrackHeaderBox;
#pragma warning disable 0169
		/// <summary>
		/// Works like GetGetMediaBoxHandler, but for getTrackHeaderBox.
		/// </summary>
		static Delegate GetGetTrackHeaderBoxHandler ()
		{
			if (cb_getTrackHeaderBox == null)
				cb_getTrackHeaderBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackHeaderBox);
			return cb_getTrackHeaderBox;
		}

		static IntPtr n_GetTrackHeaderBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.TrackBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed TrackHeaderBox value, which may come from an override, goes back to Java
			// as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.TrackHeaderBox);
		}
#pragma warning restore 0169

		static IntPtr id_getTrackHeaderBox;
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.TrackHeaderBox TrackHeaderBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='TrackBox']/method[@name='getTrackHeaderBox' and count(parameter)=0]"
			[Register ("getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;", "GetGetTrackHeaderBoxHandler")]
			get {
				if (id_getTrackHeaderBox == IntPtr.Zero)
					id_getTrackHeaderBox = JNIEnv.GetMethodID (class_ref, "getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;");
				try {

					// A subclass calls the Java base getter non-virtually, for the same recursion
					// reason as MediaBox.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox> (JNIEnv.CallObjectMethod  (Handle, id_getTrackHeaderBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TrackHeaderBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackHeaderBox", "()Lcom/coremedia/iso/boxes/TrackHeaderBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

	}
}
