/*
 * Lets managed code work with a Java movie object through JNI: it can read and set the movie's
 * matrix and track list, read its next track ID and timescale, add a track, and look a track up by
 * ID. Each member caches its Java method ID in a static field on first use. It then makes a
 * virtual call when the object is exactly Movie, or a nonvirtual call on the Java Movie class when
 * the object is a managed subclass. The GetXxxHandler methods and their n_ callbacks work in the
 * other direction: Java calls them to reach a managed subclass's override, and they find the
 * managed peer and forward the call. The class handle resolved by class_ref is shared by every
 * member.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Movie", DoNotGenerateAcw=true)]
	public class Movie : global::Java.Lang.Object {
		/// <summary>
		/// Global reference to the Java class. It stays zero until class_ref first resolves it, and
		/// FindClass reuses it after that.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup in this class, and every nonvirtual call, resolves against this
		/// handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/Movie", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this decides dispatch. Members compare GetType() with
		/// ThresholdType, and for a subclass they call Java's Movie implementation nonvirtually
		/// through this class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// A managed subclass makes GetType() differ from this value, which sends every member down
		/// the nonvirtual path. Without that, an override calling base would go back through Java's
		/// virtual dispatch into the same managed override.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Movie); }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the JNI reference and releases it later.
		/// </summary>
		protected Movie (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the no-argument Java constructor, used only when the object is exactly
		/// Movie.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/constructor[@name='Movie' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public Movie () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached to this wrapper, so the
			// constructor must not create a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object must be an instance of the subclass's
				// own Java type. Creation therefore goes by GetType() and the constructor
				// signature instead of the Movie class.
				if (GetType () != typeof (Movie)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split in two. The start step allocates the object and SetHandle
					// binds it to this wrapper, and only then does the finish step run the Java
					// constructor. This way any callback into managed code during that constructor
					// finds this wrapper.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact Movie instances use the constructor ID cached against the Movie class.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_ctor_Ljava_util_List_;
		/// <summary>
		/// Delegate for the Java-to-managed getMatrix callback. It is created once and reused.
		/// </summary>
		static Delegate cb_getMatrix;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Matrix getter. Registration calls it to get the
		/// delegate that Java's getMatrix invokes on managed subclasses.
		/// </summary>
		static Delegate GetGetMatrixHandler ()
		{
			if (cb_getMatrix == null)
				cb_getMatrix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMatrix);
			return cb_getMatrix;
		}

		/// <summary>
		/// Called from Java. The this-reference belongs to Java, hence DoNotTransfer, and the
		/// managed Matrix is handed back as a new local reference that Java receives as the return
		/// value.
		/// </summary>
		static IntPtr n_GetMatrix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Matrix);
		}
#pragma warning restore 0169

		static Delegate cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
#pragma warning disable 0169
		static Delegate GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler ()
		{
			if (cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ == null)
				cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_);
			return cb_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
		}

		/// <summary>
		/// Resolves both Java arguments to managed wrappers without taking ownership of them, then
		/// assigns through the managed property so a subclass override runs.
		/// </summary>
		static void n_SetMatrix_Lcom_googlecode_mp4parser_util_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Googlecode.Mp4parser.Util.Matrix p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Matrix = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMatrix;
		static IntPtr id_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_;
		/// <summary>
		/// The getter and setter each cache their own method ID. The getter wraps the returned
		/// reference with TransferLocalRef, so the wrapper takes over releasing it.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Util.Matrix Matrix {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='getMatrix' and count(parameter)=0]"
			[Register ("getMatrix", "()Lcom/googlecode/mp4parser/util/Matrix;", "GetGetMatrixHandler")]
			get {
				if (id_getMatrix == IntPtr.Zero)
					id_getMatrix = JNIEnv.GetMethodID (class_ref, "getMatrix", "()Lcom/googlecode/mp4parser/util/Matrix;");
				try {

					// For the exact type, a virtual call is enough. For a subclass, the method ID
					// is looked up on ThresholdClass on every call, not cached, and called
					// nonvirtually to reach Java's Movie implementation.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (JNIEnv.CallObjectMethod  (Handle, id_getMatrix), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Util.Matrix> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMatrix", "()Lcom/googlecode/mp4parser/util/Matrix;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setMatrix", "(Lcom/googlecode/mp4parser/util/Matrix;)V", "GetSetMatrix_Lcom_googlecode_mp4parser_util_Matrix_Handler")]
			set {
				if (id_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ == IntPtr.Zero)
					id_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_ = JNIEnv.GetMethodID (class_ref, "setMatrix", "(Lcom/googlecode/mp4parser/util/Matrix;)V");
				try {
					// One JNI argument slot on the stack. The JValue carries the Matrix wrapper's
					// Java reference, and the setter creates or frees no reference of its own.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setMatrix_Lcom_googlecode_mp4parser_util_Matrix_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMatrix", "(Lcom/googlecode/mp4parser/util/Matrix;)V"), __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate for the Java-to-managed getNextTrackId callback, built once on first request.
		/// </summary>
		static Delegate cb_getNextTrackId;
#pragma warning disable 0169
		static Delegate GetGetNextTrackIdHandler ()
		{
			if (cb_getNextTrackId == null)
				cb_getNextTrackId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNextTrackId);
			return cb_getNextTrackId;
		}

		/// <summary>
		/// Returns the managed NextTrackId directly as a Java long (signature J), so no reference
		/// conversion is needed.
		/// </summary>
		static long n_GetNextTrackId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NextTrackId;
		}
#pragma warning restore 0169

		static IntPtr id_getNextTrackId;
		/// <summary>
		/// Read-only 64-bit value from Java's getNextTrackId. No setter is bound for it.
		/// </summary>
		public virtual unsafe long NextTrackId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='getNextTrackId' and count(parameter)=0]"
			[Register ("getNextTrackId", "()J", "GetGetNextTrackIdHandler")]
			get {
				if (id_getNextTrackId == IntPtr.Zero)
					id_getNextTrackId = JNIEnv.GetMethodID (class_ref, "getNextTrackId", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getNextTrackId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNextTrackId", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getTimescale;
#pragma warning disable 0169
		static Delegate GetGetTimescaleHandler ()
		{
			if (cb_getTimescale == null)
				cb_getTimescale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimescale);
			return cb_getTimescale;
		}

		static long n_GetTimescale (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Timescale;
		}
#pragma warning restore 0169

		static IntPtr id_getTimescale;
		/// <summary>
		/// Read-only long from Java's getTimescale, dispatched the same way as NextTrackId.
		/// </summary>
		public virtual unsafe long Timescale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='getTimescale' and count(parameter)=0]"
			[Register ("getTimescale", "()J", "GetGetTimescaleHandler")]
			get {
				if (id_getTimescale == IntPtr.Zero)
					id_getTimescale = JNIEnv.GetMethodID (class_ref, "getTimescale", "()J");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getTimescale);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimescale", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Two delegates, one for each direction of the Tracks property, each built once by its
		/// handler method.
		/// </summary>
		static Delegate cb_getTracks;
		static Delegate cb_setTracks_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetGetTracksHandler ()
		{
			if (cb_getTracks == null)
				cb_getTracks = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTracks);
			return cb_getTracks;
		}

		/// <summary>
		/// Converts the managed track list into a new Java list local reference for Java to
		/// receive.
		/// </summary>
		static IntPtr n_GetTracks (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (__this.Tracks);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		static Delegate GetSetTracks_Ljava_util_List_Handler ()
		{
			if (cb_setTracks_Ljava_util_List_ == null)
				cb_setTracks_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTracks_Ljava_util_List_);
			return cb_setTracks_Ljava_util_List_;
		}

		static void n_SetTracks_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java list as an IList of ITrack without taking its reference,
			// then assigns it through the managed Tracks property.
			IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> p0 = JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Tracks = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTracks;
		static IntPtr id_setTracks_Ljava_util_List_;
		/// <summary>
		/// Tracks crosses JNI as java.util.List in both directions and is converted each way with
		/// JavaList&lt;ITrack&gt;.
		/// </summary>
		public virtual unsafe IList<global::Com.Googlecode.Mp4parser.Authoring.ITrack> Tracks {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='getTracks' and count(parameter)=0]"
			[Register ("getTracks", "()Ljava/util/List;", "GetGetTracksHandler")]
			get {
				if (id_getTracks == IntPtr.Zero)
					id_getTracks = JNIEnv.GetMethodID (class_ref, "getTracks", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getTracks), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTracks", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setTracks", "(Ljava/util/List;)V", "GetSetTracks_Ljava_util_List_Handler")]
			set {
				if (id_setTracks_Ljava_util_List_ == IntPtr.Zero)
					id_setTracks_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setTracks", "(Ljava/util/List;)V");
				// The list is converted before the try so the finally block can always delete the
				// local reference it produced, whether or not the Java call throws.
				IntPtr native_value = JavaList<global::Com.Googlecode.Mp4parser.Authoring.ITrack>.ToLocalJniHandle (value);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setTracks_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTracks", "(Ljava/util/List;)V"), __args);
				} finally {
					// Releases only this call's local reference to the converted list.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_;
#pragma warning disable 0169
		static Delegate GetAddTrack_Lcom_googlecode_mp4parser_authoring_Track_Handler ()
		{
			if (cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_ == null)
				cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTrack_Lcom_googlecode_mp4parser_authoring_Track_);
			return cb_addTrack_Lcom_googlecode_mp4parser_authoring_Track_;
		}

		static void n_AddTrack_Lcom_googlecode_mp4parser_authoring_Track_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track arrives as a Java Track reference and is exposed to managed code through
			// the ITrack interface.
			global::Com.Googlecode.Mp4parser.Authoring.ITrack p0 = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddTrack (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addTrack_Lcom_googlecode_mp4parser_authoring_Track_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='addTrack' and count(parameter)=1 and parameter[1][@type='com.googlecode.mp4parser.authoring.Track']]"
		[Register ("addTrack", "(Lcom/googlecode/mp4parser/authoring/Track;)V", "GetAddTrack_Lcom_googlecode_mp4parser_authoring_Track_Handler")]
		public unsafe void AddTrack (global::Com.Googlecode.Mp4parser.Authoring.ITrack p0)
		{
			// AddTrack is not virtual in C#, but it still checks the runtime type. On a subclass
			// it calls Java's Movie addTrack nonvirtually.
			if (id_addTrack_Lcom_googlecode_mp4parser_authoring_Track_ == IntPtr.Zero)
				id_addTrack_Lcom_googlecode_mp4parser_authoring_Track_ = JNIEnv.GetMethodID (class_ref, "addTrack", "(Lcom/googlecode/mp4parser/authoring/Track;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_addTrack_Lcom_googlecode_mp4parser_authoring_Track_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addTrack", "(Lcom/googlecode/mp4parser/authoring/Track;)V"), __args);
			} finally {
			}
		}

		static IntPtr id_gcd_JJ;

		static Delegate cb_getTrackByTrackId_J;
#pragma warning disable 0169
		static Delegate GetGetTrackByTrackId_JHandler ()
		{
			if (cb_getTrackByTrackId_J == null)
				cb_getTrackByTrackId_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr>) n_GetTrackByTrackId_J);
			return cb_getTrackByTrackId_J;
		}

		/// <summary>
		/// Passes the long ID straight through and returns the track found as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetTrackByTrackId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Movie __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Movie> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTrackByTrackId (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getTrackByTrackId_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Movie']/method[@name='getTrackByTrackId' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("getTrackByTrackId", "(J)Lcom/googlecode/mp4parser/authoring/Track;", "GetGetTrackByTrackId_JHandler")]
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.ITrack GetTrackByTrackId (long p0)
		{
			// The ID goes into one JValue as a Java long. The returned Track reference is wrapped
			// as ITrack, with TransferLocalRef so the wrapper takes ownership of it.
			if (id_getTrackByTrackId_J == IntPtr.Zero)
				id_getTrackByTrackId_J = JNIEnv.GetMethodID (class_ref, "getTrackByTrackId", "(J)Lcom/googlecode/mp4parser/authoring/Track;");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (JNIEnv.CallObjectMethod  (Handle, id_getTrackByTrackId_J, __args), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.ITrack> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackByTrackId", "(J)Lcom/googlecode/mp4parser/authoring/Track;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
