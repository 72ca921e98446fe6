/*
 * Exposes the Java class com/googlecode/mp4parser/authoring/tracks/CencEncryptingTrackImpl to C#
 * through a wrapper whose properties and methods forward over JNI to the Java object held in
 * Handle. Each member resolves a Java method ID on first use and caches it. It then calls that
 * method virtually, or, when the wrapper is a managed subclass, calls this class's own Java
 * implementation nonvirtually. A matching static handler and n_ callback pair lets Java call into
 * a managed override: the handler builds and caches a delegate over the callback, which finds the
 * managed peer and converts its result into a JNI handle or primitive.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring.Tracks {

[Register ("com/googlecode/mp4parser/authoring/tracks/CencEncryptingTrackImpl", DoNotGenerateAcw=true)]
public partial class CencEncryptingTrackImpl : global::Java.Lang.Object {
	/// <summary>
	/// Cached JNI reference to the Java class. It is IntPtr.Zero until class_ref first resolves it,
	/// and it is shared by every instance and by every method-ID lookup below.
	/// </summary>
	internal static IntPtr java_class_handle;
	/// <summary>
	/// Passes the field by ref so FindClass can store the resolved class in java_class_handle, and
	/// every member's lookup reuses it.
	/// </summary>
	internal static IntPtr class_ref {
		get {
			return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/tracks/CencEncryptingTrackImpl", ref java_class_handle);
		}
	}

	/// <summary>
	/// The Java class whose own implementations the nonvirtual call paths run. It is this class
	/// even when the instance is a managed subclass.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return class_ref; }
	}

	/// <summary>
	/// Every member compares this with GetType(). Equality means the instance is exactly this
	/// wrapper type, so a plain virtual JNI call is enough. Any other type is a managed subclass
	/// and takes the nonvirtual path.
	/// </summary>
	protected override global::System.Type ThresholdType {
		get { return typeof (CencEncryptingTrackImpl); }
	}

	/// <summary>
	/// Wraps an existing Java object reference rather than constructing a Java object. transfer
	/// tells the base class how to treat ownership of javaReference, for example whether a local
	/// reference is handed over to the wrapper.
	/// </summary>
	protected CencEncryptingTrackImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_UUID_Ljava_util_Map_Ljava_util_Map_Ljava_lang_String_ZZ;
	static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_UUID_Ljava_util_Map_Ljava_util_Map_Ljava_lang_String_Z;
	static IntPtr id_ctor_Lcom_googlecode_mp4parser_authoring_Track_Ljava_util_UUID_Ljavax_crypto_SecretKey_Z;
	/// <summary>
	/// Each member below pairs a cb_ field with an id_ field. The cb_ field holds the delegate Java
	/// invokes for a managed override, and the id_ field holds the cached method ID for calling
	/// into Java. Both start as null or IntPtr.Zero and are filled on first use.
	/// </summary>
	static Delegate cb_getCompositionTimeEntries;
	static IntPtr id_getCompositionTimeEntries;
	static Delegate cb_getDefaultKeyId;
	static IntPtr id_getDefaultKeyId;
	static Delegate cb_getDuration;
	static IntPtr id_getDuration;
	static Delegate cb_getEdits;
	static IntPtr id_getEdits;
	static Delegate cb_getHandler;
	static IntPtr id_getHandler;
	static Delegate cb_hasSubSampleEncryption;
	static IntPtr id_hasSubSampleEncryption;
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
	static Delegate cb_isClearNal_Ljava_nio_ByteBuffer_;
	static IntPtr id_isClearNal_Ljava_nio_ByteBuffer_;

#pragma warning disable 0169
	/// <summary>
	/// Named in the Register attribute on CompositionTimeEntries, so the runtime asks this method
	/// for the callback when a managed subclass overrides that property. The delegate is created
	/// once and then reused.
	/// </summary>
	static Delegate GetGetCompositionTimeEntriesHandler ()
	{
		// JNINativeWrapper.CreateDelegate wraps n_GetCompositionTimeEntries so it can serve as the
		// body of the Java-side native method.
		if (cb_getCompositionTimeEntries == null)
			cb_getCompositionTimeEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeEntries);
		return cb_getCompositionTimeEntries;
	}

	/// <summary>
	/// Entry point when Java calls getCompositionTimeEntries on an object whose managed peer
	/// overrides the property. jnienv is the calling thread's environment, and native__this is the
	/// Java object.
	/// </summary>
	static IntPtr n_GetCompositionTimeEntries (IntPtr jnienv, IntPtr native__this)
	{
		// Uses DoNotTransfer because native__this belongs to the Java caller for the duration of
		// the call. The lookup only resolves the managed peer so that its override can run.
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Reads the property through the virtual getter, so a subclass override supplies the list.
		// The list is then turned into a local JNI reference that Java receives as the
		// java.util.List result.
		return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.ToLocalJniHandle (__this.CompositionTimeEntries);
	}
#pragma warning restore 0169

	/// <summary>
	/// Reads the composition time entries from the Java object, converting the java.util.List that
	/// getCompositionTimeEntries returns.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry> CompositionTimeEntries {
		[Register ("getCompositionTimeEntries", "()Ljava/util/List;", "GetGetCompositionTimeEntriesHandler")]
		get {
			// The lookup is by name and descriptor and runs only while the cached ID is unset. The
			// descriptor ()Ljava/util/List; must match the Java declaration exactly or the lookup
			// fails.
			if (id_getCompositionTimeEntries == IntPtr.Zero)
				id_getCompositionTimeEntries = JNIEnv.GetMethodID (class_ref, "getCompositionTimeEntries", "()Ljava/util/List;");
			try {

				// Suppose a managed subclass overrides this property and calls base. A virtual
				// call would reach the subclass's Java override, which routes back through
				// n_GetCompositionTimeEntries to the same managed override and recurses without
				// end. The nonvirtual call runs this class's Java body instead. TransferLocalRef
				// hands the returned local reference to the list conversion.
				if (GetType () == ThresholdType)
					return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getCompositionTimeEntries), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Supplies the cached callback registered for getDefaultKeyId, built the first time a managed
	/// override needs it.
	/// </summary>
	static Delegate GetGetDefaultKeyIdHandler ()
	{
		if (cb_getDefaultKeyId == null)
			cb_getDefaultKeyId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultKeyId);
		return cb_getDefaultKeyId;
	}

	/// <summary>
	/// Java-to-managed path for getDefaultKeyId: the peer's DefaultKeyId value goes back to Java as
	/// a local reference.
	/// </summary>
	static IntPtr n_GetDefaultKeyId (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return JNIEnv.ToLocalJniHandle (__this.DefaultKeyId);
	}
#pragma warning restore 0169

	/// <summary>
	/// Returns the java.util.UUID that getDefaultKeyId reports, wrapped as Java.Util.UUID.
	/// </summary>
	public virtual unsafe global::Java.Util.UUID DefaultKeyId {
		[Register ("getDefaultKeyId", "()Ljava/util/UUID;", "GetGetDefaultKeyIdHandler")]
		get {
			if (id_getDefaultKeyId == IntPtr.Zero)
				id_getDefaultKeyId = JNIEnv.GetMethodID (class_ref, "getDefaultKeyId", "()Ljava/util/UUID;");
			try {

				// The dispatch rule is the same in every member. An exact type calls virtually
				// with the cached ID. A subclass calls nonvirtually with an ID looked up against
				// ThresholdClass on each call.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultKeyId), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Java.Util.UUID> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultKeyId", "()Ljava/util/UUID;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getDuration. The delegate type Func&lt;IntPtr, IntPtr, long&gt; matches the
	/// callback's environment, object and long result.
	/// </summary>
	static Delegate GetGetDurationHandler ()
	{
		if (cb_getDuration == null)
			cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
		return cb_getDuration;
	}

	/// <summary>
	/// A long crosses JNI as a primitive, so the peer's Duration is returned as is, with no handle
	/// conversion.
	/// </summary>
	static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.Duration;
	}
#pragma warning restore 0169

	/// <summary>
	/// Duration as a 64-bit value from getDuration. The descriptor ()J means no arguments and a
	/// Java long result, which is why CallLongMethod is used.
	/// </summary>
	public virtual unsafe long Duration {
		[Register ("getDuration", "()J", "GetGetDurationHandler")]
		get {
			if (id_getDuration == IntPtr.Zero)
				id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallLongMethod  (Handle, id_getDuration);
				else
					return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getEdits; it caches the delegate over n_GetEdits.
	/// </summary>
	static Delegate GetGetEditsHandler ()
	{
		if (cb_getEdits == null)
			cb_getEdits = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEdits);
		return cb_getEdits;
	}

	static IntPtr n_GetEdits (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the peer's Edits list into a local java.util.List reference for the Java
		// caller.
		return JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.ToLocalJniHandle (__this.Edits);
	}
#pragma warning restore 0169

	/// <summary>
	/// Edit entries reported by getEdits. Nothing here caches the result, so each read makes a
	/// fresh JNI call.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.Edit> Edits {
		[Register ("getEdits", "()Ljava/util/List;", "GetGetEditsHandler")]
		get {
			if (id_getEdits == IntPtr.Zero)
				id_getEdits = JNIEnv.GetMethodID (class_ref, "getEdits", "()Ljava/util/List;");
			try {

				if (GetType () == ThresholdType)
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEdits), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.Edit>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEdits", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getHandler; it caches its callback delegate.
	/// </summary>
	static Delegate GetGetHandlerHandler ()
	{
		if (cb_getHandler == null)
			cb_getHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHandler);
		return cb_getHandler;
	}

	static IntPtr n_GetHandler (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewString creates a Java string from the peer's Handler value, so Java receives a
		// java.lang.String local reference.
		return JNIEnv.NewString (__this.Handler);
	}
#pragma warning restore 0169

	/// <summary>
	/// String result of getHandler, converted from the Java string it returns.
	/// </summary>
	public virtual unsafe string Handler {
		[Register ("getHandler", "()Ljava/lang/String;", "GetGetHandlerHandler")]
		get {
			if (id_getHandler == IntPtr.Zero)
				id_getHandler = JNIEnv.GetMethodID (class_ref, "getHandler", "()Ljava/lang/String;");
			try {

				// GetString reads the Java string into a managed string. TransferLocalRef lets the
				// conversion take over the returned local reference instead of leaving it with the
				// caller.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getHandler), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHandler", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for hasSubSampleEncryption.
	/// </summary>
	static Delegate GetHasSubSampleEncryptionHandler ()
	{
		if (cb_hasSubSampleEncryption == null)
			cb_hasSubSampleEncryption = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasSubSampleEncryption);
		return cb_hasSubSampleEncryption;
	}

	/// <summary>
	/// Booleans cross JNI as primitives, so the peer's value is returned directly.
	/// </summary>
	static bool n_HasSubSampleEncryption (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.HasSubSampleEncryption;
	}
#pragma warning restore 0169

	/// <summary>
	/// Boolean from hasSubSampleEncryption. The descriptor ()Z is a no-argument method returning a
	/// Java boolean, which matches CallBooleanMethod.
	/// </summary>
	public virtual unsafe bool HasSubSampleEncryption {
		[Register ("hasSubSampleEncryption", "()Z", "GetHasSubSampleEncryptionHandler")]
		get {
			if (id_hasSubSampleEncryption == IntPtr.Zero)
				id_hasSubSampleEncryption = JNIEnv.GetMethodID (class_ref, "hasSubSampleEncryption", "()Z");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_hasSubSampleEncryption);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "hasSubSampleEncryption", "()Z"));
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getName.
	/// </summary>
	static Delegate GetGetNameHandler ()
	{
		if (cb_getName == null)
			cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
		return cb_getName;
	}

	static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Java receives the peer's Name as a new java.lang.String local reference.
		return JNIEnv.NewString (__this.Name);
	}
#pragma warning restore 0169

	/// <summary>
	/// Name string from getName, read through the same string conversion as Handler.
	/// </summary>
	public virtual unsafe string Name {
		[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
		get {
			if (id_getName == IntPtr.Zero)
				id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
			try {

				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getName", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getSampleDependencies.
	/// </summary>
	static Delegate GetGetSampleDependenciesHandler ()
	{
		if (cb_getSampleDependencies == null)
			cb_getSampleDependencies = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencies);
		return cb_getSampleDependencies;
	}

	static IntPtr n_GetSampleDependencies (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the peer's list of dependency entries into a local java.util.List reference.
		return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.ToLocalJniHandle (__this.SampleDependencies);
	}
#pragma warning restore 0169

	/// <summary>
	/// Entries from getSampleDependencies, each typed on the managed side as
	/// SampleDependencyTypeBox.Entry.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry> SampleDependencies {
		[Register ("getSampleDependencies", "()Ljava/util/List;", "GetGetSampleDependenciesHandler")]
		get {
			if (id_getSampleDependencies == IntPtr.Zero)
				id_getSampleDependencies = JNIEnv.GetMethodID (class_ref, "getSampleDependencies", "()Ljava/util/List;");
			try {

				if (GetType () == ThresholdType)
					return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSampleDependencies), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencies", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getSampleDescriptionBox.
	/// </summary>
	static Delegate GetGetSampleDescriptionBoxHandler ()
	{
		if (cb_getSampleDescriptionBox == null)
			cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
		return cb_getSampleDescriptionBox;
	}

	static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle passes the peer's box back to Java as a local reference to its Java
		// object.
		return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
	}
#pragma warning restore 0169

	/// <summary>
	/// Box object from getSampleDescriptionBox, wrapped as the managed SampleDescriptionBox. The
	/// descriptor names the Java class com/coremedia/iso/boxes/SampleDescriptionBox.
	/// </summary>
	public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
		[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
		get {
			if (id_getSampleDescriptionBox == IntPtr.Zero)
				id_getSampleDescriptionBox = JNIEnv.GetMethodID (class_ref, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallObjectMethod  (Handle, id_getSampleDescriptionBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SampleDescriptionBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getSampleGroups.
	/// </summary>
	static Delegate GetGetSampleGroupsHandler ()
	{
		if (cb_getSampleGroups == null)
			cb_getSampleGroups = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleGroups);
		return cb_getSampleGroups;
	}

	static IntPtr n_GetSampleGroups (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// JavaDictionary converts the peer's dictionary, keyed by GroupEntry with long[] values,
		// into a local java.util.Map reference.
		return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.ToLocalJniHandle (__this.SampleGroups);
	}
#pragma warning restore 0169

	/// <summary>
	/// Dictionary from GroupEntry to long arrays, read from getSampleGroups. The JNI descriptor
	/// only says java.util.Map, so the key and value types are fixed by this wrapper's generic
	/// arguments and are not checked by JNI.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]> SampleGroups {
		[Register ("getSampleGroups", "()Ljava/util/Map;", "GetGetSampleGroupsHandler")]
		get {
			if (id_getSampleGroups == IntPtr.Zero)
				id_getSampleGroups = JNIEnv.GetMethodID (class_ref, "getSampleGroups", "()Ljava/util/Map;");
			try {

				if (GetType () == ThresholdType)
					return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSampleGroups), JniHandleOwnership.TransferLocalRef);
				else
					return JavaDictionary<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry, long[]>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleGroups", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getSamples.
	/// </summary>
	static Delegate GetGetSamplesHandler ()
	{
		if (cb_getSamples == null)
			cb_getSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSamples);
		return cb_getSamples;
	}

	static IntPtr n_GetSamples (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Converts the peer's sample list into a java.util.List local reference.
		return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.ToLocalJniHandle (__this.Samples);
	}
#pragma warning restore 0169

	/// <summary>
	/// Samples from getSamples, typed as ISample. The Java list is fetched anew on every read.
	/// </summary>
	public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Authoring.ISample> Samples {
		[Register ("getSamples", "()Ljava/util/List;", "GetGetSamplesHandler")]
		get {
			if (id_getSamples == IntPtr.Zero)
				id_getSamples = JNIEnv.GetMethodID (class_ref, "getSamples", "()Ljava/util/List;");
			try {

				if (GetType () == ThresholdType)
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getSamples), JniHandleOwnership.TransferLocalRef);
				else
					return JavaList<global::Com.Googlecode.Mp4parser.Authoring.ISample>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSamples", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getSubsampleInformationBox.
	/// </summary>
	static Delegate GetGetSubsampleInformationBoxHandler ()
	{
		if (cb_getSubsampleInformationBox == null)
			cb_getSubsampleInformationBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSubsampleInformationBox);
		return cb_getSubsampleInformationBox;
	}

	static IntPtr n_GetSubsampleInformationBox (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Returns the peer's box to Java as a local reference.
		return JNIEnv.ToLocalJniHandle (__this.SubsampleInformationBox);
	}
#pragma warning restore 0169

	/// <summary>
	/// The Java method name getSubsampleInformationBox and the return class SubSampleInformationBox
	/// differ in letter case. Both must be spelled exactly as shown for the method lookup to
	/// succeed.
	/// </summary>
	public virtual unsafe global::Com.Coremedia.Iso.Boxes.SubSampleInformationBox SubsampleInformationBox {
		[Register ("getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;", "GetGetSubsampleInformationBoxHandler")]
		get {
			if (id_getSubsampleInformationBox == IntPtr.Zero)
				id_getSubsampleInformationBox = JNIEnv.GetMethodID (class_ref, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallObjectMethod  (Handle, id_getSubsampleInformationBox), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Coremedia.Iso.Boxes.SubSampleInformationBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsampleInformationBox", "()Lcom/coremedia/iso/boxes/SubSampleInformationBox;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getTrackMetaData.
	/// </summary>
	static Delegate GetGetTrackMetaDataHandler ()
	{
		if (cb_getTrackMetaData == null)
			cb_getTrackMetaData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackMetaData);
		return cb_getTrackMetaData;
	}

	static IntPtr n_GetTrackMetaData (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Hands the peer's TrackMetaData to Java as a local reference.
		return JNIEnv.ToLocalJniHandle (__this.TrackMetaData);
	}
#pragma warning restore 0169

	/// <summary>
	/// Metadata object from getTrackMetaData, wrapped as the managed TrackMetaData type.
	/// </summary>
	public virtual unsafe global::Com.Googlecode.Mp4parser.Authoring.TrackMetaData TrackMetaData {
		[Register ("getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;", "GetGetTrackMetaDataHandler")]
		get {
			if (id_getTrackMetaData == IntPtr.Zero)
				id_getTrackMetaData = JNIEnv.GetMethodID (class_ref, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallObjectMethod  (Handle, id_getTrackMetaData), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.TrackMetaData> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackMetaData", "()Lcom/googlecode/mp4parser/authoring/TrackMetaData;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for close. It uses an Action rather than a Func because the Java method returns
	/// void.
	/// </summary>
	static Delegate GetCloseHandler ()
	{
		if (cb_close == null)
			cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
		return cb_close;
	}

	/// <summary>
	/// Called from Java to run a managed override of Close on the resolved peer. Nothing is
	/// returned.
	/// </summary>
	static void n_Close (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.Close ();
	}
#pragma warning restore 0169

	/// <summary>
	/// Invokes close on the Java object. The descriptor ()V means no arguments and no result, so
	/// CallVoidMethod is used.
	/// </summary>
	[Register ("close", "()V", "GetCloseHandler")]
	public virtual unsafe void Close ()
	{
		if (id_close == IntPtr.Zero)
			id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
		try {

			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getSampleDurations.
	/// </summary>
	static Delegate GetGetSampleDurationsHandler ()
	{
		if (cb_getSampleDurations == null)
			cb_getSampleDurations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDurations);
		return cb_getSampleDurations;
	}

	static IntPtr n_GetSampleDurations (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewArray builds a new Java long[] from the peer's managed array and returns its local
		// reference.
		return JNIEnv.NewArray (__this.GetSampleDurations ());
	}
#pragma warning restore 0169

	/// <summary>
	/// Per-sample durations from getSampleDurations. The descriptor ()[J is a Java long[], which
	/// JNI returns as an object reference, hence CallObjectMethod followed by GetArray.
	/// </summary>
	[Register ("getSampleDurations", "()[J", "GetGetSampleDurationsHandler")]
	public virtual unsafe long[] GetSampleDurations ()
	{
		if (id_getSampleDurations == IntPtr.Zero)
			id_getSampleDurations = JNIEnv.GetMethodID (class_ref, "getSampleDurations", "()[J");
		try {

			// GetArray with typeof(long) turns the Java array into a managed long[]. The cast is
			// needed because GetArray returns an untyped Array.
			if (GetType () == ThresholdType)
				return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSampleDurations), JniHandleOwnership.TransferLocalRef, typeof (long));
			else
				return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDurations", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for getSyncSamples.
	/// </summary>
	static Delegate GetGetSyncSamplesHandler ()
	{
		if (cb_getSyncSamples == null)
			cb_getSyncSamples = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSamples);
		return cb_getSyncSamples;
	}

	static IntPtr n_GetSyncSamples (IntPtr jnienv, IntPtr native__this)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Applies the same array conversion as n_GetSampleDurations to the peer's sync sample
		// values.
		return JNIEnv.NewArray (__this.GetSyncSamples ());
	}
#pragma warning restore 0169

	/// <summary>
	/// Sync sample values from getSyncSamples as a managed long[]. As with every member here, the
	/// Java call is made on each invocation.
	/// </summary>
	[Register ("getSyncSamples", "()[J", "GetGetSyncSamplesHandler")]
	public virtual unsafe long[] GetSyncSamples ()
	{
		if (id_getSyncSamples == IntPtr.Zero)
			id_getSyncSamples = JNIEnv.GetMethodID (class_ref, "getSyncSamples", "()[J");
		try {

			if (GetType () == ThresholdType)
				return (long[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getSyncSamples), JniHandleOwnership.TransferLocalRef, typeof (long));
			else
				return (long[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSamples", "()[J")), JniHandleOwnership.TransferLocalRef, typeof (long));
		} finally {
		}
	}

#pragma warning disable 0169
	/// <summary>
	/// Connector for isClearNal. The third IntPtr in the delegate type carries the ByteBuffer
	/// argument.
	/// </summary>
	static Delegate GetIsClearNal_Ljava_nio_ByteBuffer_Handler ()
	{
		if (cb_isClearNal_Ljava_nio_ByteBuffer_ == null)
			cb_isClearNal_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsClearNal_Ljava_nio_ByteBuffer_);
		return cb_isClearNal_Ljava_nio_ByteBuffer_;
	}

	/// <summary>
	/// native_p0 is the Java ByteBuffer passed by the caller.
	/// </summary>
	static bool n_IsClearNal_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
	{
		Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Authoring.Tracks.CencEncryptingTrackImpl> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// Wraps the argument with DoNotTransfer because the reference belongs to the Java caller,
		// so the wrapper does not take ownership of it.
		global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
		// Runs the managed IsClearNal, which a subclass may override, and returns its boolean
		// unchanged.
		bool __ret = __this.IsClearNal (p0);
		return __ret;
	}

	/// <summary>
	/// Passes p0 to isClearNal and returns its boolean. The descriptor (Ljava/nio/ByteBuffer;)Z
	/// means one ByteBuffer argument and a boolean result.
	/// </summary>
	[Register ("isClearNal", "(Ljava/nio/ByteBuffer;)Z", "GetIsClearNal_Ljava_nio_ByteBuffer_Handler")]
	public virtual unsafe bool IsClearNal (global::Java.Nio.ByteBuffer p0)
	{
		if (id_isClearNal_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
			id_isClearNal_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "isClearNal", "(Ljava/nio/ByteBuffer;)Z");
		try {
			// new JValue(p0) packs the buffer's Java reference as the single call argument.
			// Arguments must follow the descriptor's order and types.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_isClearNal_Ljava_nio_ByteBuffer_, new JValue (p0));
			else
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isClearNal", "(Ljava/nio/ByteBuffer;)Z"), new JValue (p0));
		} finally {
		}
	}
#pragma warning restore 0169
}
}
