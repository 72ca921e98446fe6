/*
 * Exposes a Java MultiplyTimeScaleTrack object to C# as an ITrack and ICloseable, forwarding each
 * property and method across JNI to the Java instance behind Handle. Every member follows one
 * pattern: it looks up a method ID once and caches it, then makes a virtual call if the object is
 * exactly this type, or a nonvirtual call pinned to the Java class if it is a managed subclass.
 * For calls in the other direction, each member has a static n_ callback, reached through a
 * delegate that is built on first request and named by the Register attribute, so Java can invoke
 * a managed override. Results from Java are wrapped or converted into managed lists, dictionaries,
 * strings, arrays and objects, and values handed back to Java become local JNI references.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']"
	[Register("com/googlecode/mp4parser/authoring/tracks/MultiplyTimeScaleTrack", DoNotGenerateAcw=true)]
	public class MultiplyTimeScaleTrack : Java.Lang.Object, global::Java.IO.ICloseable, global::Com.Googlecode.Mp4parser.Authoring.ITrack
	{

		/// <summary>
		/// Holds the Java class reference that JNIEnv.FindClass fills in through class_ref. It
		/// starts as IntPtr.Zero, and because it is passed by ref, the lookup result is stored here
		/// and reused by later accesses. The new modifier hides the member of the same name in
		/// Java.Lang.Object.
		/// </summary>
		internal static new IntPtr java_class_handle;

		private static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_I;

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// says whether this wrapper takes ownership of javaReference or only refers to it. No Java
		/// object is created here.
		/// </summary>
		protected MultiplyTimeScaleTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Resolves the JNI class for the Java type by its slash-separated name. Each method ID in
		/// this class, whether used for virtual or nonvirtual calls, is looked up against this
		/// class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/MultiplyTimeScaleTrack", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that nonvirtual calls are pinned to when the runtime type is a managed
		/// subclass. Returning class_ref here makes those calls run the Java MultiplyTimeScaleTrack
		/// implementation itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every member compares this with GetType(). Equal means the object is exactly this
		/// binding type, so a plain virtual JNI call is used; any subclass takes the nonvirtual
		/// path instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MultiplyTimeScaleTrack); }
		}

		/// <summary>
		/// Holds the callback delegate for CompositionTimeEntries once it is built, so later
		/// requests reuse the same wrapper.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
		/// <summary>
		/// The Register attribute on CompositionTimeEntries names this handler. It is used when a
		/// managed subclass overrides that property and its Java peer needs a native method to
		/// bind. The null check makes the first call create the delegate; later calls return the
		/// stored one.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// The entry point Java uses to reach the managed getter. jnienv is the JNI environment,
		/// and native__this is the Java object whose managed wrapper is looked up.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this stays with the Java caller for the
			// duration of the call, so the wrapper must not take ownership of that reference.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list into a local JNI reference, which becomes the value returned
			// to Java.
			return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}

		/// <summary>
		/// Cached JNI method ID for getCompositionTimeEntries; IntPtr.Zero means it has not been
		/// resolved yet.
		/// </summary>
		static IntPtr id_getCompositionTimeEntries;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getCompositionTimeEntries' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			// Binds the getter to the Java method name and its JNI signature. ()Ljava/util/List;
			// means no arguments and a java.util.List result. The attribute also names the handler
			// used to build the callback.
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				// The ID is resolved against class_ref the first time the getter runs and reused
				// afterwards. Only the virtual branch below uses it.
				if (id_getCompositionTimeEntries == IntPtr.Zero)
					id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
				try {

					// For an exact instance, a virtual call lets Java dispatch normally. For a
					// managed subclass, the Java method is called nonvirtually on ThresholdClass
					// so the Java implementation runs. Otherwise, an override that calls base
					// would dispatch back through n_GetCompositionTimeEntries into itself.
					// TransferLocalRef hands the returned local reference to the list wrapper.
					if (GetType () == ThresholdType)
						return  JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
					else
						return  JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for Duration, built on first request by
		/// GetGetDurationHandler and then reused.
		/// </summary>
		static Delegate cb_getDuration;
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Returns the managed Duration to Java as a plain long, so no reference conversion is
		/// needed, unlike the list and object getters.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}

		/// <summary>
		/// Cached ID for getDuration. The signature ()J means no arguments and a Java long result.
		/// </summary>
		static IntPtr id_getDuration;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getDuration' and count(parameter)=0]"
		public virtual unsafe long Duration {
			[Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				try {

					// Uses the same dispatch rule as the other members. CallLongMethod and
					// CallNonvirtualLongMethod return the primitive directly, so there is no local
					// reference whose ownership must be passed on.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for Edits, created once by GetGetEditsHandler.
		/// </summary>
		static Delegate cb_getEdits;
		static Delegate GetGetEditsHandler ()
		{
			if (cb_getEdits == null)
				cb_getEdits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEdits);
			return cb_getEdits;
		}

		static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed Edits list into a local JNI reference for the Java caller.
			return JavaList<Edit>.ToLocalJniHandle (__this.Edits);
		}

		/// <summary>
		/// Cached ID for getEdits, resolved the first time Edits is read.
		/// </summary>
		static IntPtr id_getEdits;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getEdits' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<Edit> Edits {
			[Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
			get {
				if (id_getEdits == IntPtr.Zero)
					id_getEdits = JNIEnv.GetMethodID (class_ref, "getEdits", "()Ljava/util/List;");
				try {

					// Both branches wrap the returned java.util.List as an IList<Edit> that takes
					// ownership of the local reference. In the subclass branch, the method ID is
					// looked up from ThresholdClass on each call instead of coming from
					// id_getEdits.
					if (GetType () == ThresholdType)
						return  JavaList<Edit>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getEdits), JniHandleOwnership.TransferLocalRef);
					else
						return  JavaList<Edit>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEdits", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for Handler, created on first request.
		/// </summary>
		static Delegate cb_getHandler;
		static Delegate GetGetHandlerHandler ()
		{
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a Java string from the managed Handler value and returns it
			// to Java as a local reference.
			return JNIEnv.NewString (__this.Handler);
		}

		/// <summary>
		/// Cached ID for getHandler. The signature ()Ljava/lang/String; means the result is a
		/// java.lang.String.
		/// </summary>
		static IntPtr id_getHandler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getHandler' and count(parameter)=0]"
		public virtual unsafe string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {

					// JNIEnv.GetString reads the returned java.lang.String into a managed string.
					// TransferLocalRef gives that conversion ownership of the returned local
					// reference.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for Name, created on first request.
		/// </summary>
		static Delegate cb_getName;
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Uses the same string marshaling as Handler: the managed Name becomes a new Java
			// string passed back as a local reference.
			return JNIEnv.NewString (__this.Name);
		}

		static IntPtr id_getName;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getName' and count(parameter)=0]"
		public virtual unsafe string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				// Cached ID for getName, resolved the first time Name is read.
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				try {

					// Converts the Java string to a managed string on either path, taking
					// ownership of the local reference just as Handler does.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for SampleDependencies, created on first request.
		/// </summary>
		static Delegate cb_getSampleDependencies;
		static Delegate GetGetSampleDependenciesHandler ()
		{
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list of SampleDependencyTypeBox.Entry values into a local JNI
			// reference for Java.
			return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}

		static IntPtr id_getSampleDependencies;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getSampleDependencies' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				// Cached ID for getSampleDependencies, resolved against class_ref on first use.
				if (id_getSampleDependencies == IntPtr.Zero)
					id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
				try {

					// Wraps the returned java.util.List as an IList of
					// SampleDependencyTypeBox.Entry, taking ownership of the local reference.
					if (GetType () == ThresholdType)
						return  JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
					else
						return  JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencies", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for SampleDescriptionBox, created on first request.
		/// </summary>
		static Delegate cb_getSampleDescriptionBox;
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.ToLocalJniHandle takes the Java object behind the managed
			// SampleDescriptionBox wrapper and returns a local reference to it.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		static IntPtr id_getSampleDescriptionBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				// Cached ID for getSampleDescriptionBox. The signature names
				// com.coremedia.iso.boxes.SampleDescriptionBox as the result type.
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					// GetObject maps the returned reference to a managed SampleDescriptionBox
					// wrapper and takes ownership of the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for SampleGroups, created on first request.
		/// </summary>
		static Delegate cb_getSampleGroups;
		static Delegate GetGetSampleGroupsHandler ()
		{
			if (cb_getSampleGroups == null)
				cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleGroups);
			return cb_getSampleGroups;
		}

		static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JavaDictionary converts the managed map, whose keys are GroupEntry objects and whose
			// values are long arrays, into a java.util.Map local reference for Java.
			return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
		}

		static IntPtr id_getSampleGroups;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getSampleGroups' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			[Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
			get {
				// Cached ID for getSampleGroups. The signature ()Ljava/util/Map; means Java
				// returns a map.
				if (id_getSampleGroups == IntPtr.Zero)
					id_getSampleGroups = JNIEnv.GetMethodID (class_ref, "getSampleGroups", "()Ljava/util/Map;");
				try {

					// Both branches wrap the returned map as IDictionary<GroupEntry, long[]>. The
					// only difference between them is which method ID is used and whether dispatch
					// is virtual.
					if (GetType () == ThresholdType)
						return  JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSampleGroups), JniHandleOwnership.TransferLocalRef);
					else
						return  JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleGroups", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for Samples, created on first request.
		/// </summary>
		static Delegate cb_getSamples;
		static Delegate GetGetSamplesHandler ()
		{
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list of ISample values into a local JNI reference returned to
			// Java.
			return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
		}

		static IntPtr id_getSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getSamples' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				// Cached ID for getSamples, resolved against class_ref on first use.
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					// Wraps the returned java.util.List as an IList<ISample> on either path,
					// taking ownership of the local reference.
					if (GetType () == ThresholdType)
						return  JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return  JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for SubsampleInformationBox, created on first request.
		/// </summary>
		static Delegate cb_getSubsampleInformationBox;
		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a local reference to the Java object behind the managed
			// SubSampleInformationBox wrapper.
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}

		static IntPtr id_getSubsampleInformationBox;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getSubsampleInformationBox' and count(parameter)=0]"
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				// Cached ID for getSubsampleInformationBox. Its signature spells the result type
				// as SubSampleInformationBox, with a capital S in Sample.
				if (id_getSubsampleInformationBox == IntPtr.Zero)
					id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				try {

					// GetObject maps the returned reference to a managed SubSampleInformationBox
					// wrapper and takes ownership of the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallObjectMethod (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the callback delegate for TrackMetaData, created on first request.
		/// </summary>
		static Delegate cb_getTrackMetaData;
		static Delegate GetGetTrackMetaDataHandler ()
		{
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a local reference to the Java TrackMetaData object behind the managed value.
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}

		static IntPtr id_getTrackMetaData;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getTrackMetaData' and count(parameter)=0]"
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				// Cached ID for getTrackMetaData, resolved the first time TrackMetaData is read.
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {

					// Maps the returned reference to a managed TrackMetaData wrapper, taking
					// ownership of the local reference.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Uses Action rather than Func because close returns void, so the callback passes nothing
		/// back to Java.
		/// </summary>
		static Delegate cb_close;
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards a Java-side close() call to the managed Close, which for a subclass may be
			// an override.
			__this.Close ();
		}

		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Cached ID for close. The signature ()V means no arguments and no result.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {
				// Makes a virtual call for an exact instance and a nonvirtual call on
				// ThresholdClass for a subclass, the same rule as the getters. Nothing is
				// returned, so there is no reference to hand over.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for GetSampleDurations, created on first request.
		/// </summary>
		static Delegate cb_getSampleDurations;
		static Delegate GetGetSampleDurationsHandler ()
		{
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewArray builds a Java long[] from the managed array returned by
			// GetSampleDurations and gives Java a local reference to it.
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		static IntPtr id_getSampleDurations;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getSampleDurations' and count(parameter)=0]"
		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public virtual unsafe long[] GetSampleDurations ()
		{
			// Cached ID for getSampleDurations. The signature ()[J means no arguments and a Java
			// long array result.
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {

				// JNIEnv.GetArray reads the returned Java array with long as the element type, and
				// the result is cast to long[]. TransferLocalRef gives that conversion the
				// returned local reference.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate for GetSyncSamples, created on first request.
		/// </summary>
		static Delegate cb_getSyncSamples;
		static Delegate GetGetSyncSamplesHandler ()
		{
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.MultiplyTimeScaleTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Applies the same array conversion as GetSampleDurations to the managed sync sample
			// array before returning it to Java.
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}

		static IntPtr id_getSyncSamples;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.tracks']/class[@name='MultiplyTimeScaleTrack']/method[@name='getSyncSamples' and count(parameter)=0]"
		[Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public virtual unsafe long[] GetSyncSamples ()
		{
			// Cached ID for getSyncSamples, which shares the ()[J signature with
			// getSampleDurations.
			if (id_getSyncSamples == IntPtr.Zero)
				id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
			try {

				// Uses the same cast and ownership transfer as GetSampleDurations; the two methods
				// differ only in the Java method they call.
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSamples", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

	}
}
