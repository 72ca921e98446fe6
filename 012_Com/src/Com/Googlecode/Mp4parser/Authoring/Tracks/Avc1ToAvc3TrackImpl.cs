/*
 * Wraps a Java track type derived from WrappingTrack, together with its nested Java list
 * ReplaceSyncSamplesList, which derives from java.util.AbstractList. The outer class provides the
 * class lookup, the threshold pair and the handle constructor. The nested list forwards Size and
 * Get(int) to its Java object, caches each method ID on first use and compares GetType() with
 * ThresholdType to choose a virtual or nonvirtual call. Its n_ callbacks let Java reach Size and
 * Get overrides in a managed subclass.
 */
using System;

using Android.Runtime;
using Com.Coremedia.Iso.Boxes;
using Java.Interop;
using Java.Lang;
using Java.Util;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='Avc1ToAvc3TrackImpl']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/Avc1ToAvc3TrackImpl", DoNotGenerateAcw=true)]
	public partial class Avc1ToAvc3TrackImpl : global::Com.Googlecode.Mp4parser.Authoring.WrappingTrack {
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Finds the outer Java class once and returns the stored reference afterwards.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/Avc1ToAvc3TrackImpl", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Avc1ToAvc3TrackImpl); }
		}

		/// <summary>
		/// Attaches the wrapper to an existing Java object, taking or borrowing javaReference as
		/// transfer says.
		/// </summary>
		protected Avc1ToAvc3TrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='Avc1ToAvc3TrackImpl']/class[@name='ReplaceSyncSamplesList']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/Avc1ToAvc3TrackImpl$ReplaceSyncSamplesList", DoNotGenerateAcw=true)]
		public partial class ReplaceSyncSamplesList : global::Java.Util.AbstractList {
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// A nested Java class is named with a $ between outer and inner names, and it
					// keeps its own handle cache apart from the outer class's.
					return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/Avc1ToAvc3TrackImpl$ReplaceSyncSamplesList", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ReplaceSyncSamplesList); }
			}

			/// <summary>
			/// Wraps an existing Java list object; the runtime uses this when one crosses into
			/// managed code.
			/// </summary>
			protected ReplaceSyncSamplesList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_tracks_Avc1ToAvc3TrackImpl_Ljava_util_List_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='Avc1ToAvc3TrackImpl']/class[@name='ReplaceSyncSamplesList']/method[@name='size' and count(parameter)=0]"
			[Register ("size", "()I", "GetSizeHandler")]
			public override unsafe int Size ()
			{
				const string __id = "size.()I";
				try {
					if (id_size == IntPtr.Zero)
						id_size = JNIEnv.GetMethodID (class_ref, "size", "()I");

					// An exact ReplaceSyncSamplesList uses the stored ID. A managed subclass calls
					// the Java size of this class nonvirtually, so a base call cannot loop back
					// into its own override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_size);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "size", "()I"));
				} finally {
				}
			}

			static Delegate cb_size;
#pragma warning disable 0169
			static Delegate GetSizeHandler ()
			{
				if (cb_size == null)
					cb_size = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_Size);
				return cb_size;
			}

			/// <summary>
			/// An int crosses JNI as a plain value, so the override's result is returned to Java
			/// with no conversion or reference handling.
			/// </summary>
			static int n_Size (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.Avc1ToAvc3TrackImpl.ReplaceSyncSamplesList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Avc1ToAvc3TrackImpl.ReplaceSyncSamplesList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Size ();
			}
#pragma warning restore 0169

			static IntPtr id_size;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='Avc1ToAvc3TrackImpl']/class[@name='ReplaceSyncSamplesList']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("get", "(I)Ljava/lang/Object;", "GetGet_IHandler")]
			public override unsafe global::Java.Lang.Object Get (int p0)
			{
				const string __id = "get.(I)Ljava/lang/Object;";
				try {
					// The index travels in a single stack JValue, matching the (I) parameter of
					// the Java get.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (p0);
					global::Java.Lang.Object __result;
					if (id_get_I == IntPtr.Zero)
						id_get_I = JNIEnv.GetMethodID (class_ref, "get", "(I)Ljava/lang/Object;");
					// The element comes back as a plain Java.Lang.Object peer. Any narrower type
					// is left to the caller, and TransferLocalRef hands over the local reference.
					if (GetType () == ThresholdType)
						__result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_get_I, __args), JniHandleOwnership.TransferLocalRef);
					else
						__result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(I)Ljava/lang/Object;"), __args), JniHandleOwnership.TransferLocalRef);
					return __result;
				} finally {
				}
			}

			static Delegate cb_get_I;
#pragma warning disable 0169
			static Delegate GetGet_IHandler ()
			{
				if (cb_get_I == null)
					cb_get_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_Get_I);
				return cb_get_I;
			}

			static IntPtr n_Get_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Googlecode.Mp4parser.Authoring.Tracks.Avc1ToAvc3TrackImpl.ReplaceSyncSamplesList __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.Avc1ToAvc3TrackImpl.ReplaceSyncSamplesList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The element from the override is handed back to Java as a local reference to its
				// Java object.
				return JNIEnv.ToLocalJniHandle (__this.Get (p0));
			}
#pragma warning restore 0169

			static IntPtr id_get_I;
		}

	}
}
