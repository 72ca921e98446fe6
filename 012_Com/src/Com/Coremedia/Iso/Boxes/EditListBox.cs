/*
 * Exposes a Java edit-list box and its nested Entry type to managed code through JNI. Each
 * property or method looks up its Java method ID once, caches it in a static field, and then calls
 * through the wrapper's Handle. When the runtime type is a managed subclass, it makes a nonvirtual
 * call on the Java class instead. Each handler method builds a delegate that Java can invoke; the
 * delegate finds the managed wrapper and forwards to the managed member, so managed overrides take
 * part in Java-side dispatch. Entries cross the boundary as a java.util.List converted by
 * JavaList, and any local references created for arguments are deleted after each call.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Coremedia.Iso.Boxes {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='EditListBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/EditListBox", DoNotGenerateAcw=true)]
	public partial class EditListBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		/// <summary>
		/// Cache for the Java class reference; FindClass fills it through the ref argument on first
		/// access, and later reads of class_ref reuse it.
		/// </summary>
		static IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/EditListBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType together pick the call mode: each member compares
		/// GetType() with ThresholdType and uses a plain virtual JNI call only when they are equal.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (EditListBox); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer states whether this wrapper takes over the JNI
		/// reference it is handed.
		/// </summary>
		protected EditListBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getContentSize;
		#pragma warning disable 0169
		/// <summary>
		/// Built lazily and kept in cb_getContentSize, so every registration gets the same
		/// delegate; the Register attribute on ContentSize names this method as the handler to use.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point for Java: it wraps native__this with DoNotTransfer, so the caller keeps its
		/// reference, then reads ContentSize, which may be a managed override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			EditListBox __this = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// The "()J" signature means the Java getter returns a long, and that value is returned
		/// unchanged.
		/// </summary>
		protected override long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// The ID lookup runs only while the cached value is still zero, so the first call
				// pays for GetMethodID and later calls reuse the result.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// Example: on a plain EditListBox the virtual call runs the Java getter. On a
					// managed subclass, a virtual call would be routed back through
					// n_GetContentSize into the override, so the nonvirtual call on ThresholdClass
					// is used. That branch looks the ID up again on each call instead of caching
					// it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getEntries;
		#pragma warning disable 0169
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
			return cb_getEntries;
		}

		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			EditListBox __this = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed list into a new local Java list reference, which is handed back
			// to the Java caller as the return value.
			return JavaList<global::Com.Coremedia.Iso.Boxes.EditListBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		static Delegate cb_setEntries_Ljava_util_List_;
#pragma warning disable 0169
		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			EditListBox __this = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the caller's java.util.List without owning it, then passes it to the managed
			// Entries setter so any override sees the same list.
			IList<global::Com.Coremedia.Iso.Boxes.EditListBox.Entry>? p0 = JavaList<global::Com.Coremedia.Iso.Boxes.EditListBox.Entry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.Entries = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getEntries;
		static IntPtr id_setEntries_Ljava_util_List_;
		/// <summary>
		/// Entries getter and setter both go through JavaList, so items are exposed as
		/// EditListBox.Entry wrappers over the Java list's elements.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.EditListBox.Entry> Entries {
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				try {
					// TransferLocalRef hands the local reference returned by the call to the
					// JavaList wrapper, which then owns it, so nothing is deleted here.
					if (GetType () == ThresholdType)
						return JavaList<global::Com.Coremedia.Iso.Boxes.EditListBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef) ;
					else
						return JavaList<global::Com.Coremedia.Iso.Boxes.EditListBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef) ;
				} finally {
				}
			}
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
				// Creates a fresh local reference for the outgoing list; the finally block frees
				// it.
				IntPtr native_value = JavaList<global::Com.Coremedia.Iso.Boxes.EditListBox.Entry>.ToLocalJniHandle (value);
				try {
					// A single stack slot holds the one argument; it is valid only for the
					// duration of this call.
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setEntries_Ljava_util_List_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), __args);
				} finally {
					// Runs whether the Java setter returns or throws, so each set releases exactly
					// the one local reference it created.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Forwards Java's parse callback to the managed _parseDetails with the ByteBuffer wrapped
		/// under DoNotTransfer, leaving that reference with the Java caller.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			EditListBox __this = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Forwards Java's getContent callback to the managed GetContent, again without taking over
		/// the buffer reference.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			EditListBox __this = global::Java.Lang.Object.GetObject<EditListBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Nio.ByteBuffer? p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='EditListBox']/constructor[@name='EditListBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe EditListBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor ran with a zero handle, but Handle can already be set when this
			// body runs; in that case a Java object is already bound and no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java instance is created from the runtime type, so
				// the Java object matches the subclass rather than the base Java class.
				if (GetType () != typeof (EditListBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Construction has two steps: the handle is attached first and the "()V"
					// constructor runs afterwards, so the managed peer is already registered when
					// the Java constructor starts.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Exact-type path: caches the no-argument "<init>" ID and builds the Java
				// EditListBox class directly from class_ref.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='EditListBox.Entry']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/EditListBox$Entry", DoNotGenerateAcw=true)]
		public partial class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Entry has its own class cache keyed on the nested Java name with the '$' separator,
			/// separate from the outer class's cache.
			/// </summary>
			static IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/coremedia/iso/boxes/EditListBox$Entry", ref java_class_handle);
				}
			}

			/// <summary>
			/// Entry's own threshold pair, so managed subclasses of Entry take the nonvirtual
			/// branch in Entry's members.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Entry); }
			}

			/// <summary>
			/// Used when a Java Entry, for example one from the Entries list, needs a managed
			/// wrapper; transfer decides ownership of javaReference.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Lcom_coremedia_iso_boxes_EditListBox_JJD;
			static IntPtr id_ctor_Lcom_coremedia_iso_boxes_EditListBox_Ljava_nio_ByteBuffer_;

			static Delegate cb_getMediaRate;
			#pragma warning disable 0169
			static Delegate GetGetMediaRateHandler ()
			{
				if (cb_getMediaRate == null)
					cb_getMediaRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetMediaRate);
				return cb_getMediaRate;
			}

			/// <summary>
			/// Java-side getter callback: recovers the Entry wrapper and returns the managed
			/// MediaRate as a double.
			/// </summary>
			static double n_GetMediaRate (IntPtr jnienv, IntPtr native__this)
			{
				EditListBox.Entry __this = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.MediaRate;
			}
#pragma warning restore 0169

			static Delegate cb_setMediaRate_D;
#pragma warning disable 0169
			static Delegate GetSetMediaRate_DHandler ()
			{
				if (cb_setMediaRate_D == null)
					cb_setMediaRate_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetMediaRate_D);
				return cb_setMediaRate_D;
			}

			/// <summary>
			/// Java-side setter callback: passes the raw double straight to the managed MediaRate
			/// setter; no conversion is needed for primitives.
			/// </summary>
			static void n_SetMediaRate_D (IntPtr jnienv, IntPtr native__this, double p0)
			{
				EditListBox.Entry __this = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.MediaRate = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getMediaRate;
			static IntPtr id_setMediaRate_D;
			/// <summary>
			/// Double-valued property bound to getMediaRate "()D" and setMediaRate "(D)V", each
			/// with its own cached ID.
			/// </summary>
			public virtual unsafe double MediaRate {
				[Register ("getMediaRate", "()D", "GetGetMediaRateHandler")]
				get {
					if (id_getMediaRate == IntPtr.Zero)
						id_getMediaRate = JNIEnv.GetMethodID (class_ref, "getMediaRate", "()D");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallDoubleMethod  (Handle, id_getMediaRate);
						else
							return JNIEnv.CallNonvirtualDoubleMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaRate", "()D"));
					} finally {
					}
				}
				[Register ("setMediaRate", "(D)V", "GetSetMediaRate_DHandler")]
				set {
					if (id_setMediaRate_D == IntPtr.Zero)
						id_setMediaRate_D = JNIEnv.GetMethodID (class_ref, "setMediaRate", "(D)V");
					try {
						// The double is copied into the JValue by value, so no local reference
						// exists and the finally block has nothing to release, unlike the Entries
						// setter.
						JValue* __args = stackalloc JValue [1];
						__args [0] = new JValue (value);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setMediaRate_D, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaRate", "(D)V"), __args);
					} finally {
					}
				}
			}

			static Delegate cb_getMediaTime;
			#pragma warning disable 0169
			static Delegate GetGetMediaTimeHandler ()
			{
				if (cb_getMediaTime == null)
					cb_getMediaTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMediaTime);
				return cb_getMediaTime;
			}

			/// <summary>
			/// Same forwarding as n_GetMediaRate but for the long MediaTime value.
			/// </summary>
			static long n_GetMediaTime (IntPtr jnienv, IntPtr native__this)
			{
				EditListBox.Entry __this = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.MediaTime;
			}
#pragma warning restore 0169

			static Delegate cb_setMediaTime_J;
#pragma warning disable 0169
			static Delegate GetSetMediaTime_JHandler ()
			{
				if (cb_setMediaTime_J == null)
					cb_setMediaTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMediaTime_J);
				return cb_setMediaTime_J;
			}

			static void n_SetMediaTime_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				EditListBox.Entry __this = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.MediaTime = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getMediaTime;
			static IntPtr id_setMediaTime_J;
			/// <summary>
			/// Long property over getMediaTime "()J" and setMediaTime "(J)V", following the same
			/// cache-then-dispatch steps as MediaRate.
			/// </summary>
			public virtual unsafe long MediaTime {
				[Register ("getMediaTime", "()J", "GetGetMediaTimeHandler")]
				get {
					if (id_getMediaTime == IntPtr.Zero)
						id_getMediaTime = JNIEnv.GetMethodID (class_ref, "getMediaTime", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getMediaTime);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaTime", "()J"));
					} finally {
					}
				}
				[Register ("setMediaTime", "(J)V", "GetSetMediaTime_JHandler")]
				set {
					if (id_setMediaTime_J == IntPtr.Zero)
						id_setMediaTime_J = JNIEnv.GetMethodID (class_ref, "setMediaTime", "(J)V");
					try {
						JValue* __args = stackalloc JValue [1];
						__args [0] = new JValue (value);
						// Same branch rule as the getter: only an exact Entry uses the cached ID;
						// a subclass resolves the ID against ThresholdClass on every set.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setMediaTime_J, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaTime", "(J)V"), __args);
					} finally {
					}
				}
			}

			static Delegate cb_getSegmentDuration;
			#pragma warning disable 0169
			static Delegate GetGetSegmentDurationHandler ()
			{
				if (cb_getSegmentDuration == null)
					cb_getSegmentDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSegmentDuration);
				return cb_getSegmentDuration;
			}

			static long n_GetSegmentDuration (IntPtr jnienv, IntPtr native__this)
			{
				EditListBox.Entry __this = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return __this.SegmentDuration;
			}
#pragma warning restore 0169

			static Delegate cb_setSegmentDuration_J;
#pragma warning disable 0169
			static Delegate GetSetSegmentDuration_JHandler ()
			{
				if (cb_setSegmentDuration_J == null)
					cb_setSegmentDuration_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSegmentDuration_J);
				return cb_setSegmentDuration_J;
			}

			static void n_SetSegmentDuration_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				EditListBox.Entry __this = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				__this.SegmentDuration = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getSegmentDuration;
			static IntPtr id_setSegmentDuration_J;
			/// <summary>
			/// Long property over getSegmentDuration and setSegmentDuration; the getter and setter
			/// cache their IDs in separate fields.
			/// </summary>
			public virtual unsafe long SegmentDuration {
				[Register ("getSegmentDuration", "()J", "GetGetSegmentDurationHandler")]
				get {
					if (id_getSegmentDuration == IntPtr.Zero)
						id_getSegmentDuration = JNIEnv.GetMethodID (class_ref, "getSegmentDuration", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getSegmentDuration);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegmentDuration", "()J"));
					} finally {
					}
				}
				[Register ("setSegmentDuration", "(J)V", "GetSetSegmentDuration_JHandler")]
				set {
					if (id_setSegmentDuration_J == IntPtr.Zero)
						id_setSegmentDuration_J = JNIEnv.GetMethodID (class_ref, "setSegmentDuration", "(J)V");
					try {
						JValue* __args = stackalloc JValue [1];
						__args [0] = new JValue (value);
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod  (Handle, id_setSegmentDuration_J, __args);
						else
							JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSegmentDuration", "(J)V"), __args);
					} finally {
					}
				}
			}

			static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
			static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
			{
				if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
					cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
				return cb_getContent_Ljava_nio_ByteBuffer_;
			}

			/// <summary>
			/// Java-side getContent callback for Entry, forwarding the wrapped buffer to the
			/// managed GetContent.
			/// </summary>
			static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				EditListBox.Entry __this = global::Java.Lang.Object.GetObject<EditListBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Nio.ByteBuffer? p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				__this.GetContent (p0);
			}
#pragma warning restore 0169

			static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
			/// <summary>
			/// This method chooses a virtual or nonvirtual call like the properties, so a managed
			/// subclass that overrides GetContent and calls base does not reach its own override
			/// again through the Java callback.
			/// </summary>
			public virtual unsafe void GetContent (global::Java.Nio.ByteBuffer? bb)
			{
				if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
					id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
				// Converts the managed buffer into a local JNI reference owned by this method for
				// the length of the call.
				IntPtr native_bb = JNIEnv.ToLocalJniHandle (bb);
				try {
					JValue* __args = stackalloc JValue [1];
					__args [0] = new JValue (native_bb);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContent", "(Ljava/nio/ByteBuffer;)V"), __args);
				} finally {
					// Frees the local buffer reference on both the normal and the exception path.
					JNIEnv.DeleteLocalRef (native_bb);
				}
			}
		}
	}
}
