/*
 * Exposes a Java object that finds common sync-sample indices to managed code, sending each call
 * over JNI and letting managed subclasses override the Java methods. Outbound calls resolve the
 * class reference and method IDs once and cache them in static fields. They then pick virtual or
 * non-virtual dispatch by comparing the runtime type with ThresholdType. Inbound calls from Java
 * arrive through the n_ static methods, whose delegates the handler methods named in the Register
 * attributes create on demand. These methods wrap the Java receiver, convert the arguments, invoke
 * the managed virtual member and convert the result back. Long arrays cross the boundary as
 * copies, so both directions copy their contents back after the call.
 */
using System;
using Android.Runtime;
using Java.Lang;
using Com.Googlecode.Mp4parser.Authoring;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/builder/SyncSampleIntersectFinderImpl", DoNotGenerateAcw=true)]
	public partial class SyncSampleIntersectFinderImpl : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IFragmenter {

		/// <summary>
		/// JNI handle for the Java class, shared by every instance; it stays zero until class_ref
		/// first resolves it.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first call and reuses it afterwards, so later
		/// reads skip the class search.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/builder/SyncSampleIntersectFinderImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// Names the Java class that owns the implementations wrapped here; the non-virtual calls
		/// below are made against this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() before each Java call. An equal type means no managed subclass
		/// is involved, so a normal virtual JNI call is made. For a managed subclass the call goes
		/// non-virtual, so the Java implementation runs instead of dispatching back into the
		/// managed override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SyncSampleIntersectFinderImpl); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer states whether this
		/// wrapper takes ownership of the passed reference or leaves it with the caller.
		/// </summary>
		protected SyncSampleIntersectFinderImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Java: protected com.googlecode.mp4parser.authoring.builder.SyncSampleIntersectFinderImpl(com.googlecode.mp4parser.authoring.Movie, com.googlecode.mp4parser.authoring.Track, int)
		static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_I;

		// Java: public long[] getCommonIndices(long[], long[], long, long[])
		static Delegate cb_getCommonIndices_arrayJarrayJJarrayJ;
		/// <summary>
		/// Method ID for getCommonIndices, looked up lazily in GetCommonIndices and then reused;
		/// the delegate field above serves the opposite direction, Java calling into managed code.
		/// </summary>
		static IntPtr id_getCommonIndices_arrayJarrayJJarrayJ;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetCommonIndices, so the runtime can bind Java's
		/// getCommonIndices to n_GetCommonIndices when a managed subclass overrides it. The
		/// delegate is built on the first request and reused afterwards.
		/// </summary>
		static Delegate GetGetCommonIndices_arrayJarrayJJarrayJHandler ()
		{
			if (cb_getCommonIndices_arrayJarrayJJarrayJ == null)
				cb_getCommonIndices_arrayJarrayJJarrayJ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr>) n_GetCommonIndices_arrayJarrayJJarrayJ);
			return cb_getCommonIndices_arrayJarrayJJarrayJ;
		}

		/// <summary>
		/// Entry point when Java calls getCommonIndices on an object backed by a managed subclass.
		/// All handles are borrowed from the JNI frame, and DoNotTransfer keeps this code from
		/// releasing them. The three Java arrays are copied into managed arrays, the managed
		/// override runs, and its result becomes a new Java array returned to the caller.
		/// </summary>
		static IntPtr n_GetCommonIndices_arrayJarrayJJarrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, long p2, IntPtr native_p3)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.SyncSampleIntersectFinderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = (long[]) global::Android.Runtime.JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (long));
			var p1 = (long[]) global::Android.Runtime.JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (long));
			var p3 = (long[]) global::Android.Runtime.JNIEnv.GetArray (native_p3, JniHandleOwnership.DoNotTransfer, typeof (long));
			// NewArray builds a new Java long array holding the returned values, which Java
			// receives as the method result.
			var __ret = global::Android.Runtime.JNIEnv.NewArray(__this.GetCommonIndices (p0, p1, p2, p3));
			// Copies changes the managed override made to the argument arrays back into the Java
			// arrays, so the Java caller sees them. For example, a managed write p0[0] = 7 shows
			// up in the caller's array. A null Java array gives a null managed one and is skipped.
			if (p0 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p0, native_p0);
			if (p1 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
			if (p3 != null)
				global::Android.Runtime.JNIEnv.CopyArray (p3, native_p3);
			return __ret;
		}
#pragma warning restore 0169

		// Java: getSyncSamplesTimestamps(com.googlecode.mp4parser.authoring.Movie, com.googlecode.mp4parser.authoring.Track)
		static IntPtr id_getSyncSamplesTimestamps_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_;

		// Java: public long[] sampleNumbers(com.googlecode.mp4parser.authoring.Track)
		static Delegate cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
		static IntPtr id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		/// <summary>
		/// On the first request, builds the delegate that lets Java's sampleNumbers reach a managed
		/// override through n_SampleNumbers; later requests return the cached delegate.
		/// </summary>
		static Delegate GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		/// <summary>
		/// Java-to-managed bridge for sampleNumbers. It wraps the receiver and the track argument
		/// without taking ownership, calls the managed SampleNumbers and returns its long array as
		/// a new Java array. No write-back is needed because the only argument is an object, not an
		/// array.
		/// </summary>
		static IntPtr n_SampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Builder.SyncSampleIntersectFinderImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			var __ret = global::Android.Runtime.JNIEnv.NewArray(__this.SampleNumbers (p0));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='SyncSampleIntersectFinderImpl']/constructor[@name='SyncSampleIntersectFinderImpl' and count(parameter)=3 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;I)V", "")]
		protected SyncSampleIntersectFinderImpl (global::Com.Googlecode.Mp4parser.Authoring.Movie p0, global::Com.Googlecode.Mp4parser.Authoring.ITrack p1, int p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer already exists, for instance because the runtime
			// wrapped one, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, StartCreateInstance builds the Java type registered for
				// that subclass with the same constructor signature, so Java-side calls can reach
				// managed overrides. FinishCreateInstance then runs the constructor.
				if (GetType () != typeof (SyncSampleIntersectFinderImpl)) {
					SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;I)V", new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;I)V", new JValue (p0), new JValue (p1), new JValue (p2));
					return;
				}

				// For the exact type, the Java <init> method ID for (Movie, Track, int) is looked
				// up and cached, then the Java object is allocated and constructed; SetHandle
				// takes over the local reference.
				if (id_ctor_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_I == IntPtr.Zero)
					id_ctor_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_I = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;I)V");
				SetHandle (
					global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_I, new JValue (p0), new JValue (p1), new JValue (p2)),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_I, new JValue (p0), new JValue (p1), new JValue (p2));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='SyncSampleIntersectFinderImpl']/method[@name='getSyncSamplesTimestamps' and count(parameter)=2 and parameter[1][@type='com.googlecode.mp4parser.authoring.Movie'] and parameter[2][@type='com.googlecode.mp4parser.authoring.Track']]"
		[Register ("getSyncSamplesTimestamps", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetGetSyncSamplesTimestamps_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		public virtual unsafe long[] GetSyncSamplesTimestamps (global::Com.Googlecode.Mp4parser.Authoring.Movie p0, global::Com.Googlecode.Mp4parser.Authoring.ITrack p1)
		{
			// The method ID is looked up once and cached; the non-virtual branch below instead
			// looks up its ID on ThresholdClass at every call.
			if (id_getSyncSamplesTimestamps_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_getSyncSamplesTimestamps_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "getSyncSamplesTimestamps", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)[J");
			long[] __ret;
			// Example: for a managed class derived from this one, GetType() differs from
			// ThresholdType, so CallNonvirtualObjectMethod runs this class's own Java
			// getSyncSamplesTimestamps; a virtual call there would send a base call from a managed
			// override back into itself. GetArray copies the returned Java long array into a
			// managed one and, through TransferLocalRef, releases the local reference.
			if (GetType () == ThresholdType)
				__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSyncSamplesTimestamps_Lcom_googlecode_mp4parser_authoring_Movie_Lcom_googlecode_mp4parser_authoring_Track_, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef, typeof (long));
			else
				__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSamplesTimestamps", "(Lcom/googlecode/mp4parser/authoring/Movie;Lcom/googlecode/mp4parser/authoring/Track;)[J"), new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef, typeof (long));
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='SyncSampleIntersectFinderImpl']/method[@name='getCommonIndices' and count(parameter)=4 and parameter[1][@type='long[]'] and parameter[2][@type='long[]'] and parameter[3][@type='long'] and parameter[4][@type='long[]']]"
		[Register ("getCommonIndices", "([J[JJ[J)[J", "GetGetCommonIndices_arrayJarrayJJarrayJHandler")]
		public virtual unsafe long[] GetCommonIndices (long[] p0, long[] p1, long p2, long[] p3)
		{
			if (id_getCommonIndices_arrayJarrayJJarrayJ == IntPtr.Zero)
				id_getCommonIndices_arrayJarrayJJarrayJ = JNIEnv.GetMethodID (class_ref, "getCommonIndices", "([J[JJ[J)[J");
			// Each managed array is copied into a new Java long array so it can be passed over
			// JNI; the Java method works only on these copies.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			long[] __ret;
			// Virtual or non-virtual dispatch is chosen as in GetSyncSamplesTimestamps; the long
			// p2 travels as a plain JValue while the arrays go as handles.
			if (GetType () == ThresholdType)
				__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getCommonIndices_arrayJarrayJJarrayJ, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef, typeof (long));
			else
				__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCommonIndices", "([J[JJ[J)[J"), new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef, typeof (long));
			// After the call, the Java copies are read back into the caller's managed arrays, so
			// any writes the Java method made become visible. Each local reference is then deleted
			// to free its JNI slot. Both steps happen only for arrays that were non-null.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='SyncSampleIntersectFinderImpl']/method[@name='sampleNumbers' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[Register ("sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J", "GetSampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		public virtual unsafe long[] SampleNumbers (global::Com.Googlecode.Mp4parser.Authoring.ITrack p0)
		{
			// Same pattern as the other calls: a cached method ID, a virtual or non-virtual call,
			// and the Java long array copied into a managed array with its local reference
			// released.
			if (id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J");
			long[] __ret;
			if (GetType () == ThresholdType)
				__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_sampleNumbers_Lcom_googlecode_mp4parser_authoring_Track_, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
			else
				__ret = (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sampleNumbers", "(Lcom/googlecode/mp4parser/authoring/Track;)[J"), new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (long));
			return __ret;
		}

	}
}
