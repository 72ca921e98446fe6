/*
 * Lets managed code read and write the fields of a Java SegmentIndexBox object and its list of
 * entries through JNI, and lets Java call back into managed overrides. Each accessor looks up its
 * Java method ID on first use and caches it in a static field. It then calls the Java method
 * virtually, or calls this class's Java implementation nonvirtually when the instance is a managed
 * subclass. The static n_ methods run the other way: Java calls them, and they find the managed
 * wrapper for the Java reference and forward to the managed member. Each Get...Handler builds its
 * delegate once and reuses it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Threegpp26244 {
	
	[Register ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox", DoNotGenerateAcw=true)]
	public partial class SegmentIndexBox : AbstractFullBox {
		
		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether this
		/// wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected SegmentIndexBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the no-argument Java constructor, filled on the first direct construction
		/// of this exact type and reused after that.
		/// </summary>
		static IntPtr id_ctor;
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		/// <declaration>
		/// public SegmentIndexBox()
		/// </declaration>
		[Register (".ctor", "()V", "")]
		public SegmentIndexBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already nonzero when a Java peer was attached before this body ran.
			// Creating another Java object here would give one wrapper two peers, so the
			// constructor stops.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from its own registered Java type by signature, so
				// calls the Java side makes on overridden methods reach the subclass. The cached
				// ID below belongs to this class only and would build the wrong Java type.
				if (GetType () != typeof (SegmentIndexBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"), 
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
				    return;
				}

				// Zero means not yet looked up; after the first lookup every later construction
				// skips the JNI query.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Construction takes two steps. StartCreateInstance allocates the Java object and
				// SetHandle takes ownership of that local reference, then FinishCreateInstance
				// runs the Java constructor. Setting the handle in between lets the wrapper be
				// found if the Java constructor calls back into managed code.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}
		
		
		/// <summary>
		/// Class reference that FindClass fills through the ref argument on the first call and
		/// returns on later calls.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// JNI class for this type, used both to look up method IDs and as the class for nonvirtual
		/// calls.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/threegpp26244/SegmentIndexBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell every accessor below which Java class and managed
		/// type this wrapper binds. An accessor compares ThresholdType with GetType() to choose
		/// between a virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (SegmentIndexBox); }
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed getContentSize callback; null until
		/// GetGetContentSizeHandler first runs.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named as the handler in the Register attribute on ContentSize, so the runtime calls it
		/// when it binds the Java native method for a managed subclass. The null check makes later
		/// calls return the same delegate.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null) {
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			}

			return cb_getContentSize;
		}

		/// <summary>
		/// Java enters here with its environment pointer and the Java this reference. The wrapper
		/// is fetched with DoNotTransfer because the reference belongs to the calling Java frame.
		/// Reading the virtual ContentSize property then runs a managed override if one exists.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// A plain virtual call is used only when the runtime type is exactly SegmentIndexBox. For
		/// a subclass, a virtual Java call would be routed back through n_GetContentSize to the
		/// managed override, which could call here again without end. The nonvirtual call instead
		/// runs this class's Java method directly, and its method ID is looked up on each such call
		/// rather than cached.
		/// </summary>
		protected override long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		/// <summary>
		/// The delegate caches and callbacks for getEarliestPresentationTime and
		/// setEarliestPresentationTime follow the same pattern as ContentSize, with one pair per
		/// Java method.
		/// </summary>
		static Delegate cb_getEarliestPresentationTime;
#pragma warning disable 0169
		static Delegate GetGetEarliestPresentationTimeHandler ()
		{
			if (cb_getEarliestPresentationTime == null) {
				cb_getEarliestPresentationTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetEarliestPresentationTime);
			}

			return cb_getEarliestPresentationTime;
		}

		/// <summary>
		/// Same wrapper lookup as n_GetContentSize; Java receives whatever the managed
		/// EarliestPresentationTime getter yields.
		/// </summary>
		static long n_GetEarliestPresentationTime (IntPtr jnienv, IntPtr native__this)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.EarliestPresentationTime;
		}
#pragma warning restore 0169

		static Delegate cb_setEarliestPresentationTime_J;
#pragma warning disable 0169
		static Delegate GetSetEarliestPresentationTime_JHandler ()
		{
			if (cb_setEarliestPresentationTime_J == null) {
				cb_setEarliestPresentationTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetEarliestPresentationTime_J);
			}

			return cb_setEarliestPresentationTime_J;
		}

		/// <summary>
		/// The long p0 arrives as the raw Java long and is assigned through the property setter, so
		/// a managed override of the setter handles it.
		/// </summary>
		static void n_SetEarliestPresentationTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.EarliestPresentationTime = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getEarliestPresentationTime;
		static IntPtr id_setEarliestPresentationTime_J;
		/// <summary>
		/// The getter and setter each keep their own cached method ID because the Java getter and
		/// setter are distinct methods, with signatures ()J and (J)V.
		/// </summary>
		public virtual unsafe long EarliestPresentationTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getEarliestPresentationTime' and count(parameter)=0]"
			[Register ("getEarliestPresentationTime", "()J", "GetGetEarliestPresentationTimeHandler")]
			get {
				if (id_getEarliestPresentationTime == IntPtr.Zero)
					id_getEarliestPresentationTime = JNIEnv.GetMethodID (class_ref, "getEarliestPresentationTime", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getEarliestPresentationTime);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEarliestPresentationTime", "()J"));
				} finally {
				}
			}
			// JValue wraps the long so it is passed to Java as a jlong argument, matching the (J)V
			// signature.
			[Register ("setEarliestPresentationTime", "(J)V", "GetSetEarliestPresentationTime_JHandler")]
			set {
				if (id_setEarliestPresentationTime_J == IntPtr.Zero)
					id_setEarliestPresentationTime_J = JNIEnv.GetMethodID (class_ref, "setEarliestPresentationTime", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setEarliestPresentationTime_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEarliestPresentationTime", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getEntries;
#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null) {
				cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
			}

			return cb_getEntries;
		}

		/// <summary>
		/// Converts the managed list into a Java local reference that Java receives as the return
		/// value of getEntries.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null) {
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
			}

			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// The incoming list is wrapped with DoNotTransfer, leaving the Java caller's reference
		/// alone, before it is assigned through the Entries setter.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IList<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry> p0 = JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.FromJniHandle (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Entries = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getEntries;
		static IntPtr id_setEntries_Ljava_util_List_;
		/// <summary>
		/// The getter hands the local reference returned by the Java call to FromJniHandle with
		/// TransferLocalRef. The returned list takes ownership of that reference, and the accessor
		/// holds nothing afterward.
		/// </summary>
		public virtual unsafe System.Collections.Generic.IList<SegmentIndexBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
					else
						return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
				// The managed list is converted to a JNI local reference before the call, and Java
				// receives it as a java.util.List argument.
				IntPtr native_value = global::Android.Runtime.JavaList<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox.Entry>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					// Runs whether or not the Java call throws, so the local reference made above
					// is released in every case. This keeps local references from piling up when
					// the setter is used in a loop.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// FirstOffset, ReferenceId and TimeScale below repeat the long getter and setter pattern
		/// of EarliestPresentationTime with their own method names.
		/// </summary>
		static Delegate cb_getFirstOffset;
#pragma warning disable 0169
		static Delegate GetGetFirstOffsetHandler ()
		{
			if (cb_getFirstOffset == null) {
				cb_getFirstOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFirstOffset);
			}

			return cb_getFirstOffset;
		}

		static long n_GetFirstOffset (IntPtr jnienv, IntPtr native__this)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.FirstOffset;
		}
#pragma warning restore 0169

		static Delegate cb_setFirstOffset_J;
#pragma warning disable 0169
		static Delegate GetSetFirstOffset_JHandler ()
		{
			if (cb_setFirstOffset_J == null) {
				cb_setFirstOffset_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetFirstOffset_J);
			}

			return cb_setFirstOffset_J;
		}

		static void n_SetFirstOffset_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.FirstOffset = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getFirstOffset;
		static IntPtr id_setFirstOffset_J;
		/// <summary>
		/// In the subclass branch GetMethodID is called on every access, since only the exact-type
		/// ID is cached in id_getFirstOffset.
		/// </summary>
		public virtual unsafe long FirstOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getFirstOffset' and count(parameter)=0]"
			[Register ("getFirstOffset", "()J", "GetGetFirstOffsetHandler")]
			get {
				if (id_getFirstOffset == IntPtr.Zero)
					id_getFirstOffset = JNIEnv.GetMethodID (class_ref, "getFirstOffset", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getFirstOffset);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFirstOffset", "()J"));
				} finally {
				}
			}
			[Register ("setFirstOffset", "(J)V", "GetSetFirstOffset_JHandler")]
			set {
				if (id_setFirstOffset_J == IntPtr.Zero)
					id_setFirstOffset_J = JNIEnv.GetMethodID (class_ref, "setFirstOffset", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setFirstOffset_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setFirstOffset", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getReferenceId;
#pragma warning disable 0169
		static Delegate GetGetReferenceIdHandler ()
		{
			if (cb_getReferenceId == null) {
				cb_getReferenceId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetReferenceId);
			}

			return cb_getReferenceId;
		}

		static long n_GetReferenceId (IntPtr jnienv, IntPtr native__this)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.ReferenceId;
		}
#pragma warning restore 0169

		static Delegate cb_setReferenceId_J;
#pragma warning disable 0169
		static Delegate GetSetReferenceId_JHandler ()
		{
			if (cb_setReferenceId_J == null) {
				cb_setReferenceId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetReferenceId_J);
			}

			return cb_setReferenceId_J;
		}

		static void n_SetReferenceId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.ReferenceId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getReferenceId;
		static IntPtr id_setReferenceId_J;
		/// <summary>
		/// Java long maps to C# long, so the full 64-bit range passes both ways without conversion;
		/// for example, -1 set here reaches Java as -1.
		/// </summary>
		public virtual unsafe long ReferenceId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getReferenceId' and count(parameter)=0]"
			[Register ("getReferenceId", "()J", "GetGetReferenceIdHandler")]
			get {
				if (id_getReferenceId == IntPtr.Zero)
					id_getReferenceId = JNIEnv.GetMethodID (class_ref, "getReferenceId", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getReferenceId);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReferenceId", "()J"));
				} finally {
				}
			}
			[Register ("setReferenceId", "(J)V", "GetSetReferenceId_JHandler")]
			set {
				if (id_setReferenceId_J == IntPtr.Zero)
					id_setReferenceId_J = JNIEnv.GetMethodID (class_ref, "setReferenceId", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReferenceId_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReferenceId", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null) {
				cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReserved);
			}

			return cb_getReserved;
		}

		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Reserved;
		}
#pragma warning restore 0169

		static Delegate cb_setReserved_I;
#pragma warning disable 0169
		static Delegate GetSetReserved_IHandler ()
		{
			if (cb_setReserved_I == null) {
				cb_setReserved_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetReserved_I);
			}

			return cb_setReserved_I;
		}

		static void n_SetReserved_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Reserved = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getReserved;
		static IntPtr id_setReserved_I;
		public virtual unsafe int Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				if (id_getReserved == IntPtr.Zero)
					id_getReserved = JNIEnv.GetMethodID (class_ref, "getReserved", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getReserved);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved", "()I"));
				} finally {
				}
			}
			// JValue(int) passes a jint, matching the (I)V signature.
			[Register ("setReserved", "(I)V", "GetSetReserved_IHandler")]
			set {
				if (id_setReserved_I == IntPtr.Zero)
					id_setReserved_I = JNIEnv.GetMethodID (class_ref, "setReserved", "(I)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setReserved_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReserved", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// TimeScale callbacks, forwarding Java's getTimeScale and setTimeScale to the managed
		/// property.
		/// </summary>
		static Delegate cb_getTimeScale;
#pragma warning disable 0169
		static Delegate GetGetTimeScaleHandler ()
		{
			if (cb_getTimeScale == null) {
				cb_getTimeScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimeScale);
			}

			return cb_getTimeScale;
		}

		static long n_GetTimeScale (IntPtr jnienv, IntPtr native__this)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.TimeScale;
		}
#pragma warning restore 0169

		static Delegate cb_setTimeScale_J;
#pragma warning disable 0169
		static Delegate GetSetTimeScale_JHandler ()
		{
			if (cb_setTimeScale_J == null) {
				cb_setTimeScale_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTimeScale_J);
			}

			return cb_setTimeScale_J;
		}

		static void n_SetTimeScale_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.TimeScale = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTimeScale;
		static IntPtr id_setTimeScale_J;
		/// <summary>
		/// Uses the same virtual or nonvirtual choice as the other accessors; the value crosses JNI
		/// as a long in both directions.
		/// </summary>
		public virtual unsafe long TimeScale {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.threegpp26244']/class[@name='SegmentIndexBox']/method[@name='getTimeScale' and count(parameter)=0]"
			[Register ("getTimeScale", "()J", "GetGetTimeScaleHandler")]
			get {
				if (id_getTimeScale == IntPtr.Zero)
					id_getTimeScale = JNIEnv.GetMethodID (class_ref, "getTimeScale", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getTimeScale);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeScale", "()J"));
				} finally {
				}
			}
			[Register ("setTimeScale", "(J)V", "GetSetTimeScale_JHandler")]
			set {
				if (id_setTimeScale_J == IntPtr.Zero)
					id_setTimeScale_J = JNIEnv.GetMethodID (class_ref, "setTimeScale", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTimeScale_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimeScale", "(J)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback for Java's _parseDetails(ByteBuffer). Both the box and the buffer wrappers are
		/// resolved with DoNotTransfer, since Java still owns both references, and the call is
		/// forwarded to the managed _parseDetails.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null) {
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			}

			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback for Java's getContent(ByteBuffer), resolved the same way and forwarded to the
		/// managed GetContent with the buffer wrapper.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null) {
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			}

			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox __this = global::Java.Lang.Object.GetObject<Com.Googlecode.Mp4parser.Boxes.Threegpp26244.SegmentIndexBox> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID caches for _parseDetails and getContent, declared alongside the other cached
		/// IDs.
		/// </summary>
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
