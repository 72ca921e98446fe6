/*
 * Exposes a Java MP4 box class to C# through JNI, so managed code can create the Java object and
 * read eight child boxes from it. Each property getter looks up and caches a Java method ID, calls
 * the Java getter on the peer held in Handle, and wraps the returned reference as a managed
 * object. Each property also has a static connector and callback pair that lets Java call back
 * into a managed subclass that overrides the property. ThresholdClass and ThresholdType tell the
 * getters whether to dispatch virtually or to call this class's own Java implementation directly.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/SampleTableBox", DoNotGenerateAcw=true)]
	public class SampleTableBox : global::Com.Googlecode.Mp4parser.AbstractContainerBox {
		/// <summary>
		/// Holds the class reference that FindClass fills in on first use; new hides the same-named
		/// base member so this wrapper keeps its own Java class.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup in this class goes through here, so the class is looked up once
		/// and the cached reference is returned after that.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// The string is a JNI class name with slashes and must match the name in the
				// Register attribute on the class.
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/SampleTableBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base Java.Lang.Object uses this to name the Java class whose implementation
		/// non-virtual calls should reach; the getters below use it when the runtime type is a
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each getter compares this with GetType(); equality means an exact SampleTableBox, so a
		/// plain virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SampleTableBox); }
		}

		/// <summary>
		/// Used when wrapping a Java object that already exists; transfer says whether this wrapper
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected SampleTableBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// JNI ID of the no-argument Java constructor, set on the first construction of an exact
		/// SampleTableBox and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/constructor[@name='SampleTableBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SampleTableBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle here means a peer
			// was already attached during base construction, for example when Java created the
			// object first, and a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java type so that its
				// overrides can be reached from Java, so the instance is created from GetType()
				// rather than from class_ref.
				if (GetType () != typeof (SampleTableBox)) {
					// Creation is split in two: StartCreateInstance allocates the object and
					// SetHandle takes over the returned local reference, so Handle is set before
					// the Java constructor runs and a callback from that constructor can find this
					// managed object.
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
							JniHandleOwnership.TransferLocalRef);
					// Runs the "()V" constructor with no arguments on the object already stored in
					// Handle; the return skips the exact-type path below.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}

				// The constructor ID is looked up only once; later constructions reuse the cached
				// value.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Same allocate-then-construct order as the subclass path, but using the cached
				// class reference and constructor ID.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the ChunkOffsetBox connector delegate, kept in a static field so it is built
		/// at most once.
		/// </summary>
		static Delegate cb_getChunkOffsetBox;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on ChunkOffsetBox; the runtime uses the
		/// delegate it returns when Java's getChunkOffsetBox has to call into a managed subclass.
		/// </summary>
		static Delegate GetGetChunkOffsetBoxHandler ()
		{
			// The cast fixes the callback to the JNI shape (environment, this) returning an object
			// reference, and CreateDelegate wraps it for calls that arrive from Java.
			if (cb_getChunkOffsetBox == null)
				cb_getChunkOffsetBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChunkOffsetBox);
			return cb_getChunkOffsetBox;
		}

		/// <summary>
		/// Runs when Java calls getChunkOffsetBox on an object whose managed peer is a subclass.
		/// </summary>
		static IntPtr n_GetChunkOffsetBox (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this-reference belongs to the JNI caller; the call only
			// finds the managed peer that matches it.
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property virtually, so a managed override runs, and hands Java a new local
			// reference to the result.
			return JNIEnv.ToLocalJniHandle (__this.ChunkOffsetBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of the Java getter, resolved against class_ref on first access and cached for
		/// later calls.
		/// </summary>
		static IntPtr id_getChunkOffsetBox;
		/// <summary>
		/// Returns the Java object's ChunkOffsetBox wrapped as a managed object; TransferLocalRef
		/// makes the wrapping step own and release the local reference the call returns.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox ChunkOffsetBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getChunkOffsetBox' and count(parameter)=0]"
			[Register ("getChunkOffsetBox", "()Lcom/coremedia/iso/boxes/ChunkOffsetBox;", "GetGetChunkOffsetBoxHandler")]
			get {
				if (id_getChunkOffsetBox == IntPtr.Zero)
					id_getChunkOffsetBox = JNIEnv.GetMethodID (class_ref, "getChunkOffsetBox", "()Lcom/coremedia/iso/boxes/ChunkOffsetBox;");
				try {

					// Example: a subclass MyTable overrides ChunkOffsetBox and calls
					// base.ChunkOffsetBox. GetType() is MyTable, not SampleTableBox, so the else
					// branch calls the Java method non-virtually on ThresholdClass; a virtual call
					// would reach the Java override, come back through n_GetChunkOffsetBox into
					// MyTable and recurse. That branch looks up its method ID on every call.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox> (JNIEnv.CallObjectMethod (Handle, id_getChunkOffsetBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.ChunkOffsetBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getChunkOffsetBox", "()Lcom/coremedia/iso/boxes/ChunkOffsetBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for CompositionTimeToSample, built the same lazy way as the
		/// ChunkOffsetBox one.
		/// </summary>
		static Delegate cb_getCompositionTimeToSample;
#pragma warning disable 0169
		static Delegate GetGetCompositionTimeToSampleHandler ()
		{
			if (cb_getCompositionTimeToSample == null)
				cb_getCompositionTimeToSample = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCompositionTimeToSample);
			return cb_getCompositionTimeToSample;
		}

		/// <summary>
		/// Java-to-managed callback for getCompositionTimeToSample; it finds the peer and returns
		/// the overridden property's value as a local reference.
		/// </summary>
		static IntPtr n_GetCompositionTimeToSample (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CompositionTimeToSample);
		}
#pragma warning restore 0169

		static IntPtr id_getCompositionTimeToSample;
		/// <summary>
		/// Wraps the Java getCompositionTimeToSample, whose JNI return type is
		/// CompositionTimeToSample, and returns the managed wrapper for its result.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample CompositionTimeToSample {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getCompositionTimeToSample' and count(parameter)=0]"
			[Register ("getCompositionTimeToSample", "()Lcom/coremedia/iso/boxes/CompositionTimeToSample;", "GetGetCompositionTimeToSampleHandler")]
			get {
				if (id_getCompositionTimeToSample == IntPtr.Zero)
					id_getCompositionTimeToSample = JNIEnv.GetMethodID (class_ref, "getCompositionTimeToSample", "()Lcom/coremedia/iso/boxes/CompositionTimeToSample;");
				try {

					// Same dispatch rule as ChunkOffsetBox: virtual for an exact SampleTableBox,
					// non-virtual through ThresholdClass for any subclass.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (JNIEnv.CallObjectMethod (Handle, id_getCompositionTimeToSample), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.CompositionTimeToSample> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCompositionTimeToSample", "()Lcom/coremedia/iso/boxes/CompositionTimeToSample;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for SampleDependencyTypeBox.
		/// </summary>
		static Delegate cb_getSampleDependencyTypeBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDependencyTypeBoxHandler ()
		{
			if (cb_getSampleDependencyTypeBox == null)
				cb_getSampleDependencyTypeBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDependencyTypeBox);
			return cb_getSampleDependencyTypeBox;
		}

		static IntPtr n_GetSampleDependencyTypeBox (IntPtr jnienv, IntPtr native__this)
		{
			// The peer lookup does not take ownership of native__this, which stays with the Java
			// caller.
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleDependencyTypeBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDependencyTypeBox;
		/// <summary>
		/// Wraps getSampleDependencyTypeBox; the JNI signature below must match the Java method
		/// exactly or the ID lookup has nothing to find.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox SampleDependencyTypeBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getSampleDependencyTypeBox' and count(parameter)=0]"
			[Register ("getSampleDependencyTypeBox", "()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;", "GetGetSampleDependencyTypeBoxHandler")]
			get {
				if (id_getSampleDependencyTypeBox == IntPtr.Zero)
					id_getSampleDependencyTypeBox = JNIEnv.GetMethodID (class_ref, "getSampleDependencyTypeBox", "()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;");
				try {

					// Subclasses take the non-virtual path so a base call from an override does
					// not loop back through the Java callback.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleDependencyTypeBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleDependencyTypeBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleDependencyTypeBox", "()Lcom/coremedia/iso/boxes/SampleDependencyTypeBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for SampleDescriptionBox.
		/// </summary>
		static Delegate cb_getSampleDescriptionBox;
#pragma warning disable 0169
		static Delegate GetGetSampleDescriptionBoxHandler ()
		{
			if (cb_getSampleDescriptionBox == null)
				cb_getSampleDescriptionBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleDescriptionBox);
			return cb_getSampleDescriptionBox;
		}

		static IntPtr n_GetSampleDescriptionBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference, so the managed wrapper keeps
			// its own reference.
			return JNIEnv.ToLocalJniHandle (__this.SampleDescriptionBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleDescriptionBox;
		/// <summary>
		/// Wraps getSampleDescriptionBox and caches its method ID in id_getSampleDescriptionBox
		/// after the first read.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleDescriptionBox SampleDescriptionBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getSampleDescriptionBox' and count(parameter)=0]"
			[Register ("getSampleDescriptionBox", "()Lcom/coremedia/iso/boxes/SampleDescriptionBox;", "GetGetSampleDescriptionBoxHandler")]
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

		/// <summary>
		/// Connector delegate cache for SampleSizeBox.
		/// </summary>
		static Delegate cb_getSampleSizeBox;
#pragma warning disable 0169
		static Delegate GetGetSampleSizeBoxHandler ()
		{
			if (cb_getSampleSizeBox == null)
				cb_getSampleSizeBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleSizeBox);
			return cb_getSampleSizeBox;
		}

		static IntPtr n_GetSampleSizeBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleSizeBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleSizeBox;
		/// <summary>
		/// Wraps getSampleSizeBox; each read makes a new JNI call and does not cache the returned
		/// wrapper.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleSizeBox SampleSizeBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getSampleSizeBox' and count(parameter)=0]"
			[Register ("getSampleSizeBox", "()Lcom/coremedia/iso/boxes/SampleSizeBox;", "GetGetSampleSizeBoxHandler")]
			get {
				if (id_getSampleSizeBox == IntPtr.Zero)
					id_getSampleSizeBox = JNIEnv.GetMethodID (class_ref, "getSampleSizeBox", "()Lcom/coremedia/iso/boxes/SampleSizeBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleSizeBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleSizeBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleSizeBox", "()Lcom/coremedia/iso/boxes/SampleSizeBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for SampleToChunkBox.
		/// </summary>
		static Delegate cb_getSampleToChunkBox;
#pragma warning disable 0169
		static Delegate GetGetSampleToChunkBoxHandler ()
		{
			if (cb_getSampleToChunkBox == null)
				cb_getSampleToChunkBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSampleToChunkBox);
			return cb_getSampleToChunkBox;
		}

		static IntPtr n_GetSampleToChunkBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SampleToChunkBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSampleToChunkBox;
		/// <summary>
		/// Wraps getSampleToChunkBox, with the same cached-ID and threshold dispatch as the other
		/// getters.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SampleToChunkBox SampleToChunkBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getSampleToChunkBox' and count(parameter)=0]"
			[Register ("getSampleToChunkBox", "()Lcom/coremedia/iso/boxes/SampleToChunkBox;", "GetGetSampleToChunkBoxHandler")]
			get {
				if (id_getSampleToChunkBox == IntPtr.Zero)
					id_getSampleToChunkBox = JNIEnv.GetMethodID (class_ref, "getSampleToChunkBox", "()Lcom/coremedia/iso/boxes/SampleToChunkBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (JNIEnv.CallObjectMethod (Handle, id_getSampleToChunkBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleToChunkBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleToChunkBox", "()Lcom/coremedia/iso/boxes/SampleToChunkBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for SyncSampleBox.
		/// </summary>
		static Delegate cb_getSyncSampleBox;
#pragma warning disable 0169
		static Delegate GetGetSyncSampleBoxHandler ()
		{
			if (cb_getSyncSampleBox == null)
				cb_getSyncSampleBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSyncSampleBox);
			return cb_getSyncSampleBox;
		}

		static IntPtr n_GetSyncSampleBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SyncSampleBox);
		}
#pragma warning restore 0169

		static IntPtr id_getSyncSampleBox;
		/// <summary>
		/// Wraps getSyncSampleBox; the returned local reference is handed over to the managed
		/// SyncSampleBox wrapper.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.SyncSampleBox SyncSampleBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getSyncSampleBox' and count(parameter)=0]"
			[Register ("getSyncSampleBox", "()Lcom/coremedia/iso/boxes/SyncSampleBox;", "GetGetSyncSampleBoxHandler")]
			get {
				if (id_getSyncSampleBox == IntPtr.Zero)
					id_getSyncSampleBox = JNIEnv.GetMethodID (class_ref, "getSyncSampleBox", "()Lcom/coremedia/iso/boxes/SyncSampleBox;");
				try {

					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (JNIEnv.CallObjectMethod (Handle, id_getSyncSampleBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SyncSampleBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSyncSampleBox", "()Lcom/coremedia/iso/boxes/SyncSampleBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Connector delegate cache for TimeToSampleBox, the last of the eight getter pairs.
		/// </summary>
		static Delegate cb_getTimeToSampleBox;
#pragma warning disable 0169
		static Delegate GetGetTimeToSampleBoxHandler ()
		{
			if (cb_getTimeToSampleBox == null)
				cb_getTimeToSampleBox = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimeToSampleBox);
			return cb_getTimeToSampleBox;
		}

		static IntPtr n_GetTimeToSampleBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.SampleTableBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.SampleTableBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the property through the managed peer, so an override in a subclass supplies
			// the value Java receives.
			return JNIEnv.ToLocalJniHandle (__this.TimeToSampleBox);
		}
#pragma warning restore 0169

		static IntPtr id_getTimeToSampleBox;
		/// <summary>
		/// Wraps getTimeToSampleBox, resolving the method ID against class_ref on first use.
		/// </summary>
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.TimeToSampleBox TimeToSampleBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='SampleTableBox']/method[@name='getTimeToSampleBox' and count(parameter)=0]"
			[Register ("getTimeToSampleBox", "()Lcom/coremedia/iso/boxes/TimeToSampleBox;", "GetGetTimeToSampleBoxHandler")]
			get {
				if (id_getTimeToSampleBox == IntPtr.Zero)
					id_getTimeToSampleBox = JNIEnv.GetMethodID (class_ref, "getTimeToSampleBox", "()Lcom/coremedia/iso/boxes/TimeToSampleBox;");
				try {

					// Exact SampleTableBox instances take the cached-ID virtual call; subclasses
					// look up the ID on ThresholdClass each time and call it non-virtually.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox> (JNIEnv.CallObjectMethod (Handle, id_getTimeToSampleBox), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.TimeToSampleBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeToSampleBox", "()Lcom/coremedia/iso/boxes/TimeToSampleBox;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}
	}
}
