/*
 * Exposes a Java track object that forwards to another track to .NET code, and lets managed
 * subclasses override its members. Each member works in both directions. A managed read resolves a
 * JNI method ID once, calls into the Java object, and converts the result into a managed list,
 * dictionary, array, string or object wrapper. A Java call into a managed override goes through a
 * static n_ method, reached via a delegate that a Get...Handler method builds. Every member shares
 * the class reference from class_ref and the threshold check that picks between a virtual and a
 * non-virtual Java call.
 */
using System;
using System.Collections.Generic;
using Com.Googlecode.Mp4parser.Authoring;
using Android.Runtime;
using Com.Coremedia.Iso.Boxes;

namespace Com.Googlecode.Mp4parser.Authoring
{
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw tells the Xamarin build
	/// not to emit a Java callable wrapper for this type, because the Java class itself is the
	/// peer.
	/// </summary>
	[Register ("com/googlecode/mp4parser/authoring/WrappingTrack", DoNotGenerateAcw = true)]
	public class WrappingTrack : global::Java.Lang.Object, ITrack, global::Java.IO.ICloseable
	{
		/// <summary>
		/// Global class reference that JNIEnv.FindClass fills through the ref argument the first
		/// time class_ref is read. Later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_;

		/// <summary>
		/// Each cb_ field caches the delegate built by its Get...Handler method, and each id_ field
		/// caches a JNI method ID. Both stay null or IntPtr.Zero until the member is first used.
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
		/// Wraps a Java reference that already exists rather than creating a Java object. transfer
		/// says whether this wrapper takes ownership of that reference and must later release it.
		/// </summary>
		protected WrappingTrack (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		/// <summary>
		/// All the lookups below depend on this class reference, so it must resolve before any
		/// method ID can be fetched.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/WrappingTrack", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two threshold members pair up. ThresholdType is compared with GetType() to detect
		/// a managed subclass, and ThresholdClass is the Java class used for non-virtual calls in
		/// that case.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (WrappingTrack); }
		}

		/// <summary>
		/// The Register attribute on CompositionTimeEntries names this method. The runtime calls it
		/// when it binds the Java method to managed code, and the delegate it returns wraps
		/// n_GetCompositionTimeEntries.
		/// </summary>
		static Delegate GetGetCompositionTimeEntriesHandler () {
			if (cb_getCompositionTimeEntries == null)
				cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeEntries);
			return cb_getCompositionTimeEntries;
		}

		/// <summary>
		/// Entry point for Java calling into a managed override. It finds the managed wrapper for
		/// native__this without taking ownership, since the caller keeps that reference. It then
		/// reads the virtual property and returns the list as a new local JNI handle.
		/// </summary>
		static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
		}

		public virtual IList<CompositionTimeToSample.Entry> CompositionTimeEntries {
			[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
			get {
				// The method ID is looked up on first use only and then kept in the static field
				// for every later call.
				if (id_getCompositionTimeEntries == IntPtr.Zero)
					id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
				// For a plain WrappingTrack, a normal virtual call lets Java dispatch as usual.
				// For a managed subclass, say MyTrack, GetType() is MyTrack, which differs from
				// WrappingTrack. The non-virtual branch then calls WrappingTrack's own Java body,
				// so a base call from an override does not loop back into that override.
				if (GetType () == ThresholdType)
					return JavaList<CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
				// The non-virtual path looks up its method ID again on every call rather than
				// reading the cached field. TransferLocalRef hands the returned local reference to
				// the list wrapper to release.
				return JavaList<CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetDurationHandler () {
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Duration is a primitive, so the managed long goes back to Java with no handle
		/// conversion.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}

		public virtual long Duration {
			[Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				// The "()J" signature means a Java method with no parameters that returns a long,
				// which matches the CallLongMethod variants below.
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod (Handle, id_getDuration);
				return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
			}
		}

		static Delegate GetGetEditsHandler () {
			if (cb_getEdits == null)
				cb_getEdits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEdits);
			return cb_getEdits;
		}

		/// <summary>
		/// Same path as n_GetCompositionTimeEntries. The managed IList&lt;Edit&gt; is turned into a
		/// Java List local handle for the caller.
		/// </summary>
		static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<Edit>.ToLocalJniHandle (__this.Edits);
		}

		public virtual IList<Edit> Edits {
			[Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
			get {
				if (id_getEdits == IntPtr.Zero)
					id_getEdits = JNIEnv.GetMethodID (class_ref, "getEdits", "()Ljava/util/List;");
				// Same threshold choice as the other members. Each branch wraps the returned Java
				// List as a JavaList<Edit> that owns the local reference.
				if (GetType () == ThresholdType)
					return JavaList<Edit>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getEdits), JniHandleOwnership.TransferLocalRef);
				return JavaList<Edit>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEdits", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetHandlerHandler () {
			if (cb_getHandler == null)
				cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
			return cb_getHandler;
		}

		/// <summary>
		/// Handler is a string, so JNIEnv.NewString copies the managed value into a new Java string
		/// and returns its local reference.
		/// </summary>
		static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Handler);
		}

		public virtual string Handler {
			[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
			get {
				if (id_getHandler == IntPtr.Zero)
					id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
				// JNIEnv.GetString reads the Java string into a managed string. Because of
				// TransferLocalRef it also frees the local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetNameHandler () {
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Same string conversion as n_GetHandler, applied to the Name property.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}

		public virtual string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSampleDependenciesHandler () {
			if (cb_getSampleDependencies == null)
				cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencies);
			return cb_getSampleDependencies;
		}

		/// <summary>
		/// Converts the managed list of dependency entries into a Java List handle for the Java
		/// caller.
		/// </summary>
		static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
		}

		public virtual IList<SampleDependencyTypeBox.Entry> SampleDependencies {
			[Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
			get {
				if (id_getSampleDependencies == IntPtr.Zero)
					id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
				if (GetType () == ThresholdType)
					return JavaList<SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
				return JavaList<SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencies", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSampleDescriptionBoxHandler () {
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		/// <summary>
		/// For a single object result, JNIEnv.ToLocalJniHandle gives Java a local reference to the
		/// underlying Java peer of the managed box.
		/// </summary>
		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}

		public virtual SampleDescriptionBox SampleDescriptionBox {
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
			get {
				if (id_getSampleDescriptionBox == IntPtr.Zero)
					id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
				// GetObject returns a managed wrapper for the returned Java box and takes
				// ownership of the local reference.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<SampleDescriptionBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSampleGroupsHandler () {
			if (cb_getSampleGroups == null)
				cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleGroups);
			return cb_getSampleGroups;
		}

		/// <summary>
		/// The sample groups are a map from group entry to a long array. JavaDictionary converts it
		/// to a Java Map handle in this direction and wraps a Java Map in the getter below.
		/// </summary>
		static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
		}

		public virtual IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
			[Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
			get {
				if (id_getSampleGroups == IntPtr.Zero)
					id_getSampleGroups = JNIEnv.GetMethodID (class_ref, "getSampleGroups", "()Ljava/util/Map;");
				// The "()Ljava/util/Map;" signature returns a Java Map, which is exposed to
				// managed code as an IDictionary view over that map.
				if (GetType () == ThresholdType)
					return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSampleGroups), JniHandleOwnership.TransferLocalRef);
				return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleGroups", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSamplesHandler () {
			if (cb_getSamples == null)
				cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
			return cb_getSamples;
		}

		/// <summary>
		/// Returns the managed sample list to Java as a List handle. The element type is the
		/// ISample interface binding.
		/// </summary>
		static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JavaList<ISample>.ToLocalJniHandle (__this.Samples);
		}

		public virtual IList<ISample> Samples {
			[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
			get {
				if (id_getSamples == IntPtr.Zero)
					id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
				// The Java List is wrapped as a JavaList<ISample>, so elements are converted to
				// ISample as they are read.
				if (GetType () == ThresholdType)
					return JavaList<ISample>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
				return JavaList<ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetSubsampleInformationBoxHandler () {
			if (cb_getSubsampleInformationBox == null)
				cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubsampleInformationBox);
			return cb_getSubsampleInformationBox;
		}

		/// <summary>
		/// Same object-handle return as n_GetSampleDescriptionBox, applied to the subsample
		/// information box.
		/// </summary>
		static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
		}

		public virtual SubSampleInformationBox SubsampleInformationBox {
			[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
			get {
				if (id_getSubsampleInformationBox == IntPtr.Zero)
					id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<SubSampleInformationBox> (JNIEnv.CallObjectMethod (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<SubSampleInformationBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetTrackMetaDataHandler () {
			if (cb_getTrackMetaData == null)
				cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
			return cb_getTrackMetaData;
		}

		/// <summary>
		/// Returns the track metadata object to Java as a local reference to its Java peer.
		/// </summary>
		static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
		}

		public virtual TrackMetaData TrackMetaData {
			[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
			get {
				if (id_getTrackMetaData == IntPtr.Zero)
					id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<TrackMetaData> (JNIEnv.CallObjectMethod (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
				return global::Java.Lang.Object.GetObject<TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Close returns nothing in Java, so the delegate is an Action with the same two parameters
		/// as the other callbacks, without a return value.
		/// </summary>
		static Delegate GetCloseHandler () {
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java's close on a managed subclass arrives here and runs the managed Close, which may be
		/// an override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		[Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close () {
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// The call returns no value, so only the dispatch choice matters: virtual for an exact
			// WrappingTrack, non-virtual on ThresholdClass for a subclass.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
		}

		static Delegate GetGetSampleDurationsHandler () {
			if (cb_getSampleDurations == null)
				cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
			return cb_getSampleDurations;
		}

		/// <summary>
		/// JNIEnv.NewArray copies the managed long array into a new Java long[] and returns its
		/// local reference.
		/// </summary>
		static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSampleDurations ());
		}

		[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
		public virtual long[] GetSampleDurations () {
			if (id_getSampleDurations == IntPtr.Zero)
				id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
			// JNIEnv.GetArray copies the Java long[] into a managed array. typeof(long) gives the
			// element type, and the result is cast back to long[].
			if (GetType () == ThresholdType)
				return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
			return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
		}

		static Delegate GetGetSyncSamplesHandler () {
			if (cb_getSyncSamples == null)
				cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSamples);
			return cb_getSyncSamples;
		}

		/// <summary>
		/// Same array conversion as n_GetSampleDurations, applied to the sync sample array.
		/// </summary>
		static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this) {
			WrappingTrack __this = global::Java.Lang.Object.GetObject<WrappingTrack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetSyncSamples ());
		}

		[Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
		public virtual long[] GetSyncSamples () {
			if (id_getSyncSamples == IntPtr.Zero)
				id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
			// Same pattern as GetSampleDurations: a cached method ID, the threshold check, then an
			// element copy of the returned Java long[] into a managed array.
			if (GetType () == ThresholdType)
				return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
			return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSamples", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
		}
	}
}
