/*
 * Wraps the Java Entry class nested in SegmentIndexBox, the element type of the outer class's
 * Entries list, so managed code can read and write each entry's fields through JNI. It uses the
 * same scheme as the outer class. Method IDs are found lazily and cached in statics, the exact
 * type gets a virtual Java call and managed subclasses a nonvirtual one, and n_ callbacks with
 * cached handler delegates serve calls coming from Java. Java byte fields appear as sbyte, Java
 * int as int and Java long as long.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Threegpp26244 {
	public partial class SegmentIndexBox {

		[Register ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox$Entry", DoNotGenerateAcw=true)]
		public partial class Entry : global::Java.Lang.Object {
			
			/// <summary>
			/// Adopts an existing Java Entry reference; transfer decides whether this wrapper or
			/// the caller releases it.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Cached ID of Entry's no-argument Java constructor, separate from the outer class's
			/// id_ctor.
			/// </summary>
			static IntPtr id_ctor;
			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			/// <declaration>
			/// public Entry()
			/// </declaration>
			[Register (".ctor", "()V", "")]
			public Entry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero Handle means a Java peer is already attached, so no second Java Entry
				// is created.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// Managed subclasses of Entry are instantiated from their own Java type by
					// signature, because the cached ID only fits Entry itself.
					if (GetType () != typeof (Entry)) {
						SetHandle (
								global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
								JniHandleOwnership.TransferLocalRef);
						global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					// The ID is looked up on the first construction of an exact Entry and kept in
					// the static for every later one.
					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					// Allocate, take ownership of the local reference, then run the Java
					// constructor, in that order, so the wrapper owns its handle before any Java
					// constructor code runs.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), 
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			static IntPtr id_ctor_IIJZII;
			
			
			/// <summary>
			/// Inside Entry these names refer to Entry's own statics, not the enclosing
			/// SegmentIndexBox's, so every method lookup below resolves against
			/// SegmentIndexBox$Entry. With the outer class_ref, GetMethodID would search the wrong
			/// Java class.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					// FindClass caches the class reference in java_class_handle on the first call,
					// so later accesses return it without another lookup.
					return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox$Entry", ref java_class_handle);
				}
			}

			/// <summary>
			/// Lets accessors tell an exact Entry from a managed subclass and pick the Java class
			/// for nonvirtual calls.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (Entry); }
			}

			/// <summary>
			/// Cached delegate for the Java-to-managed getReferenceType callback, built on first
			/// request.
			/// </summary>
			static Delegate cb_getReferenceType;
#pragma warning disable 0169
			static Delegate GetGetReferenceTypeHandler ()
			{
				if (cb_getReferenceType == null) {
					cb_getReferenceType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetReferenceType);
				}
				return cb_getReferenceType;
			}

			/// <summary>
			/// Java calls this for a managed subclass. The Entry wrapper is looked up without
			/// taking the reference, and the managed ReferenceType getter supplies the returned
			/// byte.
			/// </summary>
			static sbyte n_GetReferenceType (IntPtr jnienv, IntPtr native__this)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.ReferenceType;
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate for the setReferenceType callback, kept in a separate cache from the
			/// getter's because the two Java methods have different signatures.
			/// </summary>
			static Delegate cb_setReferenceType_B;
#pragma warning disable 0169
			static Delegate GetSetReferenceType_BHandler ()
			{
				if (cb_setReferenceType_B == null) {
					cb_setReferenceType_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetReferenceType_B);
				}
				return cb_setReferenceType_B;
			}

			/// <summary>
			/// Receives the Java byte already as an sbyte and passes it to the managed setter as
			/// is.
			/// </summary>
			static void n_SetReferenceType_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.ReferenceType = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getReferenceType;
			static IntPtr id_setReferenceType_B;
			/// <summary>
			/// Java byte is signed, so it is carried as sbyte with range -128 to 127. A Java byte
			/// with bits 0x80 reads here as -128, and 200 can only be set through a cast that wraps
			/// it to -56.
			/// </summary>
			public virtual unsafe sbyte ReferenceType {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/class[@name='Entry']/method[@name='getReferenceType' and count(parameter)=0]"
				[Register ("getReferenceType", "()B", "GetGetReferenceTypeHandler")]
				get {
					// ID for getReferenceType, found on first read and cached; setReferenceType
					// has its own ID in id_setReferenceType_B.
					if (id_getReferenceType == IntPtr.Zero)
						id_getReferenceType = JNIEnv.GetMethodID (class_ref, "getReferenceType", "()B");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallByteMethod (Handle, id_getReferenceType);
						else
							return JNIEnv.CallNonvirtualByteMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReferenceType", "()B"));
					} finally {
					}
				}
				// JValue(sbyte) passes a jbyte argument for the (B)V signature.
				[Register ("setReferenceType", "(B)V", "GetSetReferenceType_BHandler")]
				set {
					if (id_setReferenceType_B == IntPtr.Zero)
						id_setReferenceType_B = JNIEnv.GetMethodID (class_ref, "setReferenceType", "(B)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setReferenceType_B, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReferenceType", "(B)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// ReferencedSize callbacks: the Java int crosses unchanged in both directions.
			/// </summary>
			static Delegate cb_getReferencedSize;
#pragma warning disable 0169
			static Delegate GetGetReferencedSizeHandler ()
			{
				if (cb_getReferencedSize == null) {
					cb_getReferencedSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReferencedSize);
				}

				return cb_getReferencedSize;
			}

			static int n_GetReferencedSize (IntPtr jnienv, IntPtr native__this)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.ReferencedSize;
			}
#pragma warning restore 0169

			/// <summary>
			/// Delegate cache for setReferencedSize, built once from n_SetReferencedSize_I.
			/// </summary>
			static Delegate cb_setReferencedSize_I;
#pragma warning disable 0169
			static Delegate GetSetReferencedSize_IHandler ()
			{
				if (cb_setReferencedSize_I == null) {
					cb_setReferencedSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReferencedSize_I);
				}

				return cb_setReferencedSize_I;
			}

			/// <summary>
			/// Finds the Entry wrapper for the Java reference and writes the int through the
			/// managed ReferencedSize setter.
			/// </summary>
			static void n_SetReferencedSize_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.ReferencedSize = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getReferencedSize;
			static IntPtr id_setReferencedSize_I;
			public virtual unsafe int ReferencedSize {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/class[@name='Entry']/method[@name='getReferencedSize' and count(parameter)=0]"
				[Register ("getReferencedSize", "()I", "GetGetReferencedSizeHandler")]
				get {
					if (id_getReferencedSize == IntPtr.Zero)
						id_getReferencedSize = JNIEnv.GetMethodID (class_ref, "getReferencedSize", "()I");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getReferencedSize);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReferencedSize", "()I"));
					} finally {
					}
				}
				// The setter caches id_setReferencedSize_I on first write, matching the (I)V
				// signature.
				[Register ("setReferencedSize", "(I)V", "GetSetReferencedSize_IHandler")]
				set {
					if (id_setReferencedSize_I == IntPtr.Zero)
						id_setReferencedSize_I = JNIEnv.GetMethodID (class_ref, "setReferencedSize", "(I)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setReferencedSize_I, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReferencedSize", "(I)V"), new JValue (value));
					} finally {
					}
				}
			}
			
			/// <summary>
			/// SapDeltaTime follows ReferencedSize exactly: a Java int exposed as a C# int.
			/// </summary>
			static Delegate cb_getSapDeltaTime;
#pragma warning disable 0169
			static Delegate GetGetSapDeltaTimeHandler ()
			{
				if (cb_getSapDeltaTime == null) {
					cb_getSapDeltaTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSapDeltaTime);
				}

				return cb_getSapDeltaTime;
			}

			/// <summary>
			/// Returns the managed SapDeltaTime value to Java as a jint.
			/// </summary>
			static int n_GetSapDeltaTime (IntPtr jnienv, IntPtr native__this)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.SapDeltaTime;
			}
#pragma warning restore 0169

			static Delegate cb_setSapDeltaTime_I;
#pragma warning disable 0169
			static Delegate GetSetSapDeltaTime_IHandler ()
			{
				if (cb_setSapDeltaTime_I == null) {
					cb_setSapDeltaTime_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSapDeltaTime_I);
				}

				return cb_setSapDeltaTime_I;
			}

			/// <summary>
			/// The int p0 is passed straight to the managed setter, so an override on a subclass
			/// receives the value Java supplied.
			/// </summary>
			static void n_SetSapDeltaTime_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SapDeltaTime = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getSapDeltaTime;
			static IntPtr id_setSapDeltaTime_I;
			/// <summary>
			/// The getter returns Java's int result as is, and the setter wraps value in JValue for
			/// (I)V.
			/// </summary>
			public virtual unsafe int SapDeltaTime {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/class[@name='Entry']/method[@name='getSapDeltaTime' and count(parameter)=0]"
				[Register ("getSapDeltaTime", "()I", "GetGetSapDeltaTimeHandler")]
				get {
					if (id_getSapDeltaTime == IntPtr.Zero)
						id_getSapDeltaTime = JNIEnv.GetMethodID (class_ref, "getSapDeltaTime", "()I");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod (Handle, id_getSapDeltaTime);
						else
							return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSapDeltaTime", "()I"));
					} finally {
					}
				}
				[Register ("setSapDeltaTime", "(I)V", "GetSetSapDeltaTime_IHandler")]
				set {
					if (id_setSapDeltaTime_I == IntPtr.Zero)
						id_setSapDeltaTime_I = JNIEnv.GetMethodID (class_ref, "setSapDeltaTime", "(I)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSapDeltaTime_I, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSapDeltaTime", "(I)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// SapType is another Java byte field, handled with the same sbyte mapping as
			/// ReferenceType.
			/// </summary>
			static Delegate cb_getSapType;
#pragma warning disable 0169
			static Delegate GetGetSapTypeHandler ()
			{
				if (cb_getSapType == null) {
					cb_getSapType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetSapType);
				}

				return cb_getSapType;
			}

			/// <summary>
			/// Hands Java the sbyte from the managed SapType getter.
			/// </summary>
			static sbyte n_GetSapType (IntPtr jnienv, IntPtr native__this)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.SapType;
			}
#pragma warning restore 0169

			static Delegate cb_setSapType_B;
#pragma warning disable 0169
			static Delegate GetSetSapType_BHandler ()
			{
				if (cb_setSapType_B == null) {
					cb_setSapType_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetSapType_B);
				}

				return cb_setSapType_B;
			}

			static void n_SetSapType_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SapType = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getSapType;
			static IntPtr id_setSapType_B;
			/// <summary>
			/// CallByteMethod and CallNonvirtualByteMethod return the Java byte as sbyte, so no
			/// widening or masking happens on the way in.
			/// </summary>
			public virtual unsafe sbyte SapType {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/class[@name='Entry']/method[@name='getSapType' and count(parameter)=0]"
				[Register ("getSapType", "()B", "GetGetSapTypeHandler")]
				get {
					if (id_getSapType == IntPtr.Zero)
						id_getSapType = JNIEnv.GetMethodID (class_ref, "getSapType", "()B");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallByteMethod (Handle, id_getSapType);
						else
							return JNIEnv.CallNonvirtualByteMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSapType", "()B"));
					} finally {
					}
				}
				// Writes a Java byte through setSapType, with value carried as a jbyte.
				[Register ("setSapType", "(B)V", "GetSetSapType_BHandler")]
				set {
					if (id_setSapType_B == IntPtr.Zero)
						id_setSapType_B = JNIEnv.GetMethodID (class_ref, "setSapType", "(B)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSapType_B, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSapType", "(B)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// StartsWithSap is declared in Java as a byte, not a boolean, so it reads and writes
			/// an sbyte. Any nonzero value passes through as its own number rather than being
			/// folded to true.
			/// </summary>
			static Delegate cb_getStartsWithSap;
#pragma warning disable 0169
			static Delegate GetGetStartsWithSapHandler ()
			{
				if (cb_getStartsWithSap == null) {
					cb_getStartsWithSap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, sbyte>) n_GetStartsWithSap);
				}

				return cb_getStartsWithSap;
			}

			/// <summary>
			/// Returns the managed StartsWithSap byte to Java.
			/// </summary>
			static sbyte n_GetStartsWithSap (IntPtr jnienv, IntPtr native__this)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.StartsWithSap;
			}
#pragma warning restore 0169

			static Delegate cb_setStartsWithSap_B;
#pragma warning disable 0169
			static Delegate GetSetStartsWithSap_BHandler ()
			{
				if (cb_setStartsWithSap_B == null) {
					cb_setStartsWithSap_B = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, sbyte>) n_SetStartsWithSap_B);
				}

				return cb_setStartsWithSap_B;
			}

			/// <summary>
			/// Forwards the byte from Java to the managed StartsWithSap setter unchanged.
			/// </summary>
			static void n_SetStartsWithSap_B (IntPtr jnienv, IntPtr native__this, sbyte p0)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.StartsWithSap = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getStartsWithSap;
			static IntPtr id_setStartsWithSap_B;
			/// <summary>
			/// Because subclasses take the nonvirtual path, this class's Java getter and setter run
			/// even when a managed subclass overrides StartsWithSap and calls base.
			/// </summary>
			public virtual unsafe sbyte StartsWithSap {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/class[@name='Entry']/method[@name='getStartsWithSap' and count(parameter)=0]"
				[Register ("getStartsWithSap", "()B", "GetGetStartsWithSapHandler")]
				get {
					if (id_getStartsWithSap == IntPtr.Zero)
						id_getStartsWithSap = JNIEnv.GetMethodID (class_ref, "getStartsWithSap", "()B");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallByteMethod (Handle, id_getStartsWithSap);
						else
							return JNIEnv.CallNonvirtualByteMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getStartsWithSap", "()B"));
					} finally {
					}
				}
				[Register ("setStartsWithSap", "(B)V", "GetSetStartsWithSap_BHandler")]
				set {
					if (id_setStartsWithSap_B == IntPtr.Zero)
						id_setStartsWithSap_B = JNIEnv.GetMethodID (class_ref, "setStartsWithSap", "(B)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setStartsWithSap_B, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartsWithSap", "(B)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// SubsegmentDuration is the only long field of Entry, with signatures ()J and (J)V.
			/// </summary>
			static Delegate cb_getSubsegmentDuration;
#pragma warning disable 0169
			static Delegate GetGetSubsegmentDurationHandler ()
			{
				if (cb_getSubsegmentDuration == null) {
					cb_getSubsegmentDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSubsegmentDuration);
				}

				return cb_getSubsegmentDuration;
			}

			/// <summary>
			/// Returns the managed SubsegmentDuration to Java as a jlong.
			/// </summary>
			static long n_GetSubsegmentDuration (IntPtr jnienv, IntPtr native__this)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				return __this.SubsegmentDuration;
			}
#pragma warning restore 0169

			static Delegate cb_setSubsegmentDuration_J;
#pragma warning disable 0169
			static Delegate GetSetSubsegmentDuration_JHandler ()
			{
				if (cb_setSubsegmentDuration_J == null) {
					cb_setSubsegmentDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSubsegmentDuration_J);
				}
				return cb_setSubsegmentDuration_J;
			}

			/// <summary>
			/// Assigns through the property so a managed override runs; the wrapper lookup uses
			/// DoNotTransfer because Java keeps its reference.
			/// </summary>
			static void n_SetSubsegmentDuration_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
				__this.SubsegmentDuration = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getSubsegmentDuration;
			static IntPtr id_setSubsegmentDuration_J;
			/// <summary>
			/// The virtual call is used only for an exact Entry. A subclass takes the nonvirtual
			/// path, so the Java method runs instead of looping back through
			/// n_GetSubsegmentDuration.
			/// </summary>
			public virtual unsafe long SubsegmentDuration {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/class[@name='Entry']/method[@name='getSubsegmentDuration' and count(parameter)=0]"
				[Register ("getSubsegmentDuration", "()J", "GetGetSubsegmentDurationHandler")]
				get {
					if (id_getSubsegmentDuration == IntPtr.Zero)
						id_getSubsegmentDuration = JNIEnv.GetMethodID (class_ref, "getSubsegmentDuration", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod (Handle, id_getSubsegmentDuration);
						else
							return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubsegmentDuration", "()J"));
					} finally {
					}
				}
				// JValue(long) passes a jlong for the (J)V signature, keeping all 64 bits; for
				// example, 90000 set here reaches Java as 90000.
				[Register ("setSubsegmentDuration", "(J)V", "GetSetSubsegmentDuration_JHandler")]
				set {
					if (id_setSubsegmentDuration_J == IntPtr.Zero)
						id_setSubsegmentDuration_J = JNIEnv.GetMethodID (class_ref, "setSubsegmentDuration", "(J)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSubsegmentDuration_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubsegmentDuration", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}
			
		}
	}
}
