/*
 * Exposes a Java track object (which also implements ITrack and ICloseable) to managed code, so
 * each value it returns comes from the Java object through JNI and none is computed here. Calls go
 * two ways. A managed property or method looks up the Java method ID once, caches it, and calls
 * into Java. The static n_ callbacks let Java reach managed overrides: each Get…Handler, named in
 * a Register attribute, builds its delegate on demand, and the delegate routes back into the
 * matching property or method. The only shared state is the static class handle, method IDs and
 * delegates, each filled lazily on first use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {
	/// <java-name>
	/// com/googlecode/mp4parser/authoring/tracks/SilenceTrackImpl
	/// </java-name>
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/tracks/SilenceTrackImpl", DoNotGenerateAcw=true)]
	public class SilenceTrackImpl : global::Java.Lang.Object, ITrack, global::Java.IO.ICloseable {
		/// <summary>
		/// Filled by JNIEnv.FindClass through the ref argument on the first read of class_ref, and
		/// reused by every later read instead of a fresh lookup.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Used by the runtime to wrap a Java instance that already exists; transfer says whether
		/// this wrapper takes over the JNI reference or only borrows it.
		/// </summary>
		protected SilenceTrackImpl (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer) {}

		/// <summary>
		/// Every cached method ID below is resolved against this class reference, so reading
		/// class_ref is what triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/SilenceTrackImpl", ref java_class_handle);
			}
		}
		/// <summary>
		/// Pairs with ThresholdType: when a managed subclass wraps the object, calls are made
		/// non-virtually against this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every member; only an exact match takes the virtual,
		/// cached-ID path.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (SilenceTrackImpl); }
		}

		static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_J;
		/// <summary>
		/// Each Java method has a cb_ delegate handed to JNI, an id_ method ID for outgoing calls,
		/// and, further down, a plain Func or Action naming the n_ callback; all start null or
		/// IntPtr.Zero and fill on first use.
		/// </summary>
		static Delegate cb_getCompositionTimeEntries;
		static IntPtr id_getCompositionTimeEntries;
		static Delegate cb_getDuration;
		static IntPtr id_getDuration;
		static Delegate cb_getEdits;
		static IntPtr id_getEdits;
		static Delegate cb_getHandler;
		static IntPtr id_getHandler;
		static Delegate cb_getName;
		static IntPtr id_getName;
		static Delegate cb_getSampleDependencies;
		static IntPtr id_getSampleDependencies;
		static Delegate cb_getSampleDescriptionBox;
		static IntPtr id_getSampleDescriptionBox;
		static Delegate cb_getSampleGroups;
		static IntPtr id_getSampleGroups;
		static Delegate cb_getSamples;
		static IntPtr id_getSamples;
		static Delegate cb_getSubsampleInformationBox;
		static IntPtr id_getSubsampleInformationBox;
		static Delegate cb_getTrackMetaData;
		static IntPtr id_getTrackMetaData;
		static Delegate cb_close;
		static IntPtr id_close;
		static Delegate cb_getSampleDurations;
		static IntPtr id_getSampleDurations;
		static Delegate cb_getSyncSamples;
		static IntPtr id_getSyncSamples;
		/// <summary>
		/// The parameter pair is always the JNIEnv pointer and the Java this handle; the last type
		/// argument is the JNI return form, IntPtr for any object reference and long for the
		/// primitive duration.
		/// </summary>
		static Func<IntPtr, IntPtr, IntPtr> getCompositionTimeEntriesFunc;
		static Func<IntPtr, IntPtr, long> getDurationFunc;
		static Func<IntPtr, IntPtr, IntPtr> getEditsFunc;
		static Func<IntPtr, IntPtr, IntPtr> getHandlerFunc;
		static Func<IntPtr, IntPtr, IntPtr> getNameFunc;
		static Func<IntPtr, IntPtr, IntPtr> getSampleDependenciesFunc;
		static Func<IntPtr, IntPtr, IntPtr> getSampleDescriptionBoxFunc;
		static Func<IntPtr, IntPtr, IntPtr> getSampleGroupsFunc;
		static Func<IntPtr, IntPtr, IntPtr> getSamplesFunc;
		static Func<IntPtr, IntPtr, IntPtr> getSubsampleInformationBoxFunc;
		static Func<IntPtr, IntPtr, IntPtr> getTrackMetaDataFunc;
		static Action<IntPtr, IntPtr> closeAction;
		static Func<IntPtr, IntPtr, IntPtr> getSampleDurationsFunc;
		static Func<IntPtr, IntPtr, IntPtr> getSyncSamplesFunc;
		/// <summary>
		/// Named as the third argument of the Register attribute on CompositionTimeEntries, so the
		/// runtime calls it when a Java subclass needs the managed override hooked up as a native
		/// method.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler ()
		{
			if ((object) cb_getCompositionTimeEntries == null) {
				// The Func is kept in a static field, and the wrapped delegate as well, so neither
				// is collected while Java still holds the callback.
				if ((object)getCompositionTimeEntriesFunc == null) getCompositionTimeEntriesFunc = n_GetCompositionTimeEntries;
				// The wrapper delegate is what JNI actually invokes; it stands between the Java
				// caller and n_GetCompositionTimeEntries so a managed exception does not run
				// straight through the native frame.
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Delegate)getCompositionTimeEntriesFunc);
			}
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Java enters here with its own this reference; the result must go back as a JNI local
		/// reference, not as a managed list.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the calling Java frame; the managed
			// side may look it up but must not delete it.
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed list into a Java list and returns a fresh local reference that
			// the Java caller then owns.
			return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}
		/// <summary>
		/// Whatever Java's getCompositionTimeEntries returns is wrapped as a managed IList; a
		/// managed subclass can override this property and Java callers will reach the override
		/// through the handler above.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
			// The signature "()Ljava/util/List;" reads as no arguments returning java.util.List,
			// and must match the Java method exactly or the lookup fails.
			[global::Android.Runtime.Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				// The ID is looked up once per process and cached; it stays valid because
				// class_ref is held for as long as the class is used.
				if (id_getCompositionTimeEntries == IntPtr.Zero)
					id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
				try {

					// Example: for a C# class Foo deriving from this one that overrides the
					// property and calls base, GetType() is Foo, so the else branch calls
					// SilenceTrackImpl's own Java method non-virtually; a virtual call would
					// dispatch back into Foo's override and recurse without end.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetDurationHandler ()
		{
			if ((object) cb_getDuration == null) {
				if ((object)getDurationFunc == null) getDurationFunc = n_GetDuration;
				cb_getDuration = JNINativeWrapper.CreateDelegate ((Delegate)getDurationFunc);
			}
			return cb_getDuration;
		}

		/// <summary>
		/// A long crosses JNI as a primitive, so the value is returned as is with no handle
		/// conversion.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}
		public virtual unsafe long Duration {
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				try {

					// CallLongMethod gives the primitive directly; no local reference is created,
					// so there is nothing to take ownership of.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
				} finally {
				}
			}
		}

		static Delegate GetGetEditsHandler ()
		{
			if ((object) cb_getEdits == null) {
				if ((object)getEditsFunc == null) getEditsFunc = n_GetEdits;
				cb_getEdits = JNINativeWrapper.CreateDelegate ((Delegate)getEditsFunc);
			}
			return cb_getEdits;
		}

		/// <summary>
		/// Same callback shape as n_GetCompositionTimeEntries, but for the list of Edit entries.
		/// </summary>
		static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Edit>.ToLocalJniHandle (__this.Edits);
		}
		public virtual unsafe global::System.Collections.Generic.IList<Edit> Edits {
			[global::Android.Runtime.Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
			get {
				if (id_getEdits == IntPtr.Zero)
					id_getEdits = JNIEnv.GetMethodID (class_ref, "getEdits", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<Edit>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getEdits), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<Edit>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEdits", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetHandlerHandler ()
		{
			if ((object) cb_getHandler == null) {
				if ((object)getHandlerFunc == null) getHandlerFunc = n_GetHandler;
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Delegate)getHandlerFunc);
			}
			return cb_getHandler;
		}

		/// <summary>
		/// Strings go back to Java as a new java.lang.String built by JNIEnv.NewString, handed over
		/// as a local reference.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}
		/// <summary>
		/// The string is read from Java's getHandler; GetString with TransferLocalRef reads the
		/// returned reference and then releases it, so repeated reads do not pile up local
		/// references.
		/// </summary>
		public virtual unsafe string Handler {
			[global::Android.Runtime.Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetNameHandler ()
		{
			if ((object) cb_getName == null) {
				if ((object)getNameFunc == null) getNameFunc = n_GetName;
				cb_getName = JNINativeWrapper.CreateDelegate ((Delegate)getNameFunc);
			}
			return cb_getName;
		}

		/// <summary>
		/// Same shape as n_GetHandler, returning the name as a new Java string.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}
		public virtual unsafe string Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleDependenciesHandler ()
		{
			if ((object) cb_getSampleDependencies == null) {
				if ((object)getSampleDependenciesFunc == null) getSampleDependenciesFunc = n_GetSampleDependencies;
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Delegate)getSampleDependenciesFunc);
			}
			return cb_getSampleDependencies;
		}

		/// <summary>
		/// Converts the managed list of SampleDependencyTypeBox entries back to a Java list for the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
			[global::Android.Runtime.Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				if (id_getSampleDependencies == IntPtr.Zero)
					id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencies", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if ((object) cb_getSampleDescriptionBox == null) {
				if ((object)getSampleDescriptionBoxFunc == null) getSampleDescriptionBoxFunc = n_GetSampleDescriptionBox;
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Delegate)getSampleDescriptionBoxFunc);
			}
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// JNIEnv.ToLocalJniHandle returns a local reference to the box's Java object for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
		/// <summary>
		/// GetObject with TransferLocalRef returns a managed wrapper for the Java box and takes
		/// ownership of the local reference returned by the call.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			[global::Android.Runtime.Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSampleGroupsHandler ()
		{
			if ((object) cb_getSampleGroups == null) {
				if ((object)getSampleGroupsFunc == null) getSampleGroupsFunc = n_GetSampleGroups;
				cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((Delegate)getSampleGroupsFunc);
			}
			return cb_getSampleGroups;
		}

		/// <summary>
		/// The map goes back to Java as a java.util.Map whose values are long arrays.
		/// </summary>
		static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
		}
		/// <summary>
		/// Maps each sample group entry to an array of longs, exposed as an IDictionary over the
		/// Java map; the JNI signature only says java.util.Map, so the key and value types rest on
		/// this declaration.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			[global::Android.Runtime.Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
			get {
				if (id_getSampleGroups == IntPtr.Zero)
					id_getSampleGroups = JNIEnv.GetMethodID (class_ref, "getSampleGroups", "()Ljava/util/Map;");
				try {

					if (GetType () == ThresholdType)
						return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSampleGroups), JniHandleOwnership.TransferLocalRef);
					else
						return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleGroups", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSamplesHandler ()
		{
			if ((object) cb_getSamples == null) {
				if ((object)getSamplesFunc == null) getSamplesFunc = n_GetSamples;
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Delegate)getSamplesFunc);
			}
			return cb_getSamples;
		}

		/// <summary>
		/// Converts the managed list of ISample back to a Java list for the caller.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<ISample>.ToLocalJniHandle (__this.Samples);
		}
		/// <summary>
		/// The Java list of samples is wrapped as IList&lt;ISample&gt;; "()Ljava/util/List;"
		/// carries no element type, so ISample comes from this declaration only.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<ISample> Samples {
			[global::Android.Runtime.Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<ISample>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetSubsampleInformationBoxHandler ()
		{
			if ((object) cb_getSubsampleInformationBox == null) {
				if ((object)getSubsampleInformationBoxFunc == null) getSubsampleInformationBoxFunc = n_GetSubsampleInformationBox;
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Delegate)getSubsampleInformationBoxFunc);
			}
			return cb_getSubsampleInformationBox;
		}

		/// <summary>
		/// Same object-return shape as n_GetSampleDescriptionBox, for the sub-sample information
		/// box.
		/// </summary>
		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
			[global::Android.Runtime.Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				if (id_getSubsampleInformationBox == IntPtr.Zero)
					id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallObjectMethod (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate GetGetTrackMetaDataHandler ()
		{
			if ((object) cb_getTrackMetaData == null) {
				if ((object)getTrackMetaDataFunc == null) getTrackMetaDataFunc = n_GetTrackMetaData;
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Delegate)getTrackMetaDataFunc);
			}
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Same object-return shape, handing the track metadata object back to Java.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}
		/// <summary>
		/// Reads the metadata object from Java's getTrackMetaData and wraps it as a managed
		/// TrackMetaData.
		/// </summary>
		public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
			[global::Android.Runtime.Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Uses an Action rather than a Func because close returns void, so the JNI callback
		/// returns nothing.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if ((object) cb_close == null) {
				if ((object)closeAction == null) closeAction = n_Close;
				cb_close = JNINativeWrapper.CreateDelegate ((Delegate)closeAction);
			}
			return cb_close;
		}

		/// <summary>
		/// Lets a Java caller of close reach a managed override of Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		/// <summary>
		/// "()V" reads as no arguments and no return value, the Java close of the Closeable
		/// interface this class implements.
		/// </summary>
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {
				// Same threshold test as the getters: an exact SilenceTrackImpl calls close
				// virtually, while a managed subclass calls the Java implementation directly to
				// avoid looping back into its override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		static Delegate GetGetSampleDurationsHandler ()
		{
			if ((object) cb_getSampleDurations == null) {
				if ((object)getSampleDurationsFunc == null) getSampleDurationsFunc = n_GetSampleDurations;
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Delegate)getSampleDurationsFunc);
			}
			return cb_getSampleDurations;
		}

		/// <summary>
		/// The managed long[] result goes back to Java as a new Java long array created by
		/// JNIEnv.NewArray.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		/// <summary>
		/// "()[J" reads as no arguments returning long[], one duration per sample, in the order
		/// Java returns them.
		/// </summary>
		[global::Android.Runtime.Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public virtual unsafe long[] GetSampleDurations ()
		{
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			try {
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

		static Delegate GetGetSyncSamplesHandler ()
		{
			if ((object) cb_getSyncSamples == null) {
				if ((object)getSyncSamplesFunc == null) getSyncSamplesFunc = n_GetSyncSamples;
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Delegate)getSyncSamplesFunc);
			}
			return cb_getSyncSamples;
		}

		/// <summary>
		/// Same array-return shape as n_GetSampleDurations, for the sync sample array.
		/// </summary>
		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Tracks.SilenceTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}

		/// <summary>
		/// Also "()[J", returning a Java long array of sync sample values that is handed back as a
		/// managed long[].
		/// </summary>
		[global::Android.Runtime.Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public virtual unsafe long[] GetSyncSamples ()
		{
			if (id_getSyncSamples == IntPtr.Zero)
				id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
			try {
				if (GetType () == ThresholdType)
					return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
				else
					return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSamples", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
			} finally {
			}
		}

	}
}
