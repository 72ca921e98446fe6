/*
 * Gives .NET a concrete wrapper for Java objects whose declared type is the abstract H.26x track
 * class, so they can be used through the managed base type. Each overridden getter looks up the
 * matching Java method ID on first use and caches it in a static field. It then calls that method
 * on the wrapped Java handle and turns the returned local reference into a managed string, box
 * wrapper or list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/AbstractH26XTrack", DoNotGenerateAcw=true)]
	internal class AbstractH26XTrackInvoker : global::Com.Googlecode.Mp4parser.Authoring.Tracks.AbstractH26XTrack {

		/// <summary>
		/// Wraps an already existing Java instance; transfer states whether this wrapper takes
		/// ownership of the handle's reference.
		/// </summary>
		public AbstractH26XTrackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		protected override global::System.Type ThresholdType {
			// Returns this invoker type to the binding base class.
			get { return typeof (AbstractH26XTrackInvoker); }
		}

		static IntPtr id_getHandler;
		public unsafe override string Handler {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getHandler' and count(parameter)=0]"
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				// A zero ID means the method has not been resolved yet; resolution against
				// class_ref happens once, and later calls reuse the cached ID.
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {
					// TransferLocalRef hands the returned local reference to the conversion, which
					// releases it after reading the Java string.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getSampleDescriptionBox;
		public unsafe override global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {
					// The returned reference is converted into a managed SampleDescriptionBox
					// wrapper, with the local reference handed over.
					return Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_getSamples;
		public override unsafe global::System.Collections.Generic.IList<ISample> Samples {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='AbstractH26XTrack']/method[@name='getSamples' and count(parameter)=0]"
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {
					// The Java list is wrapped as a managed IList of samples, and ownership of its
					// local reference passes to the wrapper.
					return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
