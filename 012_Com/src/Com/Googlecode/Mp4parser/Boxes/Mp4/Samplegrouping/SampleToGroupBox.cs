/*
 * Exposes a Java sample-to-group box and its nested Entry type to C# through JNI, in both
 * directions. Each C# property looks up a Java method ID on first use, caches it in a static
 * field, and then calls the Java method on the wrapped Handle. Each static n_ method handles the
 * reverse direction: Java calls it, it finds the managed peer of the Java object, and it forwards
 * the call to the matching C# member. The Get...Handler methods named in the Register attributes
 * create those callbacks once and cache them. ThresholdType decides whether a call dispatches
 * virtually or goes non-virtually to the Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping
{
	[Register("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleToGroupBox", DoNotGenerateAcw = true)]
	public partial class SampleToGroupBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
	{
		/// <summary>
		/// Cached JNI reference to the Java class. It starts as IntPtr.Zero and is filled by the
		/// first read of class_ref, then shared by all instances.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// FindClass writes the resolved class into java_class_handle through the ref parameter, so
		/// later reads return the cached handle.
		/// </summary>
		internal static IntPtr class_ref
		{
			get {
				return JNIEnv.FindClass("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleToGroupBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class whose own method implementation is called when the managed runtime type
		/// is a subclass of this wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). An exact match means a plain virtual call;
		/// any managed subclass takes the non-virtual path instead.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SampleToGroupBox); }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer says whether this wrapper takes ownership of
		/// javaReference or leaves the caller's reference alone.
		/// </summary>
		protected SampleToGroupBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Method ID of the Java no-argument constructor, looked up only on the first construction
		/// of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe SampleToGroupBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a non-zero Handle here means a peer is already
			// attached and no new Java object may be created.
			if (Handle != IntPtr.Zero)
				return;

			try {

				// For a managed subclass, the Java object is created from GetType(), so its Java
				// type matches the subclass and overridden methods route back to managed code.
				if (GetType () != typeof (SampleToGroupBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split into start and finish so that this wrapper already holds
					// the handle when the Java constructor runs, and callbacks made during
					// construction can find it.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact type, the cached constructor ID is used against class_ref.
				// TransferLocalRef hands the new local reference over to this wrapper.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// cb_ fields cache callback delegates for calls coming from Java; id_ fields cache method
		/// IDs for calls going to Java. All are static, start empty, and are filled on first use.
		/// </summary>
		static Delegate cb_getContentSize;
		static IntPtr id_getContentSize;
		static Delegate cb_getEntries;
		static Delegate cb_setEntries_Ljava_util_List_;
		static IntPtr id_getEntries;
		static IntPtr id_setEntries_Ljava_util_List_;
		static Delegate cb_getGroupingType;
		static Delegate cb_setGroupingType_Ljava_lang_String_;
		static IntPtr id_getGroupingType;
		static IntPtr id_setGroupingType_Ljava_lang_String_;
		static Delegate cb_getGroupingTypeParameter;
		static Delegate cb_setGroupingTypeParameter_Ljava_lang_String_;
		static IntPtr id_getGroupingTypeParameter;
		static IntPtr id_setGroupingTypeParameter_Ljava_lang_String_;
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Builds the getContentSize callback delegate on the first request and returns the same
		/// instance after that.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java calls this for getContentSize. DoNotTransfer finds the managed peer without taking
		/// over Java's reference, and the call reaches ContentSize, which a subclass may override.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}

		/// <summary>
		/// Returns the size reported by the Java getContentSize method as a 64-bit value, matching
		/// its "()J" signature.
		/// </summary>
		protected override long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// A subclass is called non-virtually on ThresholdClass. A virtual call would
					// reach the subclass's Java override and re-enter managed code, so an override
					// that calls base would loop. The method ID on that path is looked up on every
					// call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}
		/// <summary>
		/// Creates the getEntries callback delegate once and reuses it.
		/// </summary>
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Turns the managed Entries list into a new local JNI reference, which becomes the value
		/// Java receives.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry>.ToLocalJniHandle (__this.Entries);
		}

		static Delegate GetSetEntries_Ljava_util_List_Handler ()
		{
			if (cb_setEntries_Ljava_util_List_ == null)
				cb_setEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetEntries_Ljava_util_List_);
			return cb_setEntries_Ljava_util_List_;
		}

		/// <summary>
		/// Wraps the incoming Java list as an IList of Entry without taking ownership of Java's
		/// reference, then assigns it through the Entries setter.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry> p0 = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Entries = p0;
		}

		/// <summary>
		/// List of Entry records held by the Java box. The getter wraps the returned java.util.List
		/// with TransferLocalRef, so the returned JavaList owns that local reference.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry> Entries {
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				try {

					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter converts value into a local JNI reference before the call. The finally
			// block deletes that reference whether the Java call returns or throws.
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
				IntPtr native_value = global::Android.Runtime.JavaList<Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Creates the getGroupingType callback delegate once and reuses it.
		/// </summary>
		static Delegate GetGetGroupingTypeHandler ()
		{
			if (cb_getGroupingType == null)
				cb_getGroupingType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupingType);
			return cb_getGroupingType;
		}

		/// <summary>
		/// NewString builds a Java string from the managed GroupingType and returns it to Java as a
		/// local reference.
		/// </summary>
		static IntPtr n_GetGroupingType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GroupingType);
		}

		static Delegate GetSetGroupingType_Ljava_lang_String_Handler ()
		{
			if (cb_setGroupingType_Ljava_lang_String_ == null)
				cb_setGroupingType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGroupingType_Ljava_lang_String_);
			return cb_setGroupingType_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString with DoNotTransfer reads the Java argument into a managed string and leaves
		/// freeing the reference to the caller.
		/// </summary>
		static void n_SetGroupingType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GroupingType = p0;
		}

		/// <summary>
		/// Grouping type as a string. The getter converts the returned Java string, and
		/// TransferLocalRef lets that conversion release the local reference.
		/// </summary>
		public virtual unsafe string GroupingType {
			[Register ("getGroupingType", "()Ljava/lang/String;", "GetGetGroupingTypeHandler")]
			get {
				if (id_getGroupingType == IntPtr.Zero)
					id_getGroupingType = JNIEnv.GetMethodID (class_ref, "getGroupingType", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGroupingType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupingType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// NewString allocates a local reference for the argument, and the finally block frees
			// it after the Java setter runs.
			[Register ("setGroupingType", "(Ljava/lang/String;)V", "GetSetGroupingType_Ljava_lang_String_Handler")]
			set {
				if (id_setGroupingType_Ljava_lang_String_ == IntPtr.Zero)
					id_setGroupingType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setGroupingType", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setGroupingType_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupingType", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Creates the getGroupingTypeParameter callback delegate once and reuses it.
		/// </summary>
		static Delegate GetGetGroupingTypeParameterHandler ()
		{
			if (cb_getGroupingTypeParameter == null)
				cb_getGroupingTypeParameter = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupingTypeParameter);
			return cb_getGroupingTypeParameter;
		}

		/// <summary>
		/// Returns the managed GroupingTypeParameter to Java as a new Java string local reference.
		/// </summary>
		static IntPtr n_GetGroupingTypeParameter (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GroupingTypeParameter);
		}

		static Delegate GetSetGroupingTypeParameter_Ljava_lang_String_Handler ()
		{
			if (cb_setGroupingTypeParameter_Ljava_lang_String_ == null)
				cb_setGroupingTypeParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGroupingTypeParameter_Ljava_lang_String_);
			return cb_setGroupingTypeParameter_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string argument without taking ownership, then assigns it through the
		/// GroupingTypeParameter setter.
		/// </summary>
		static void n_SetGroupingTypeParameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GroupingTypeParameter = p0;
		}

		/// <summary>
		/// Works like GroupingType, but calls the getGroupingTypeParameter and
		/// setGroupingTypeParameter Java methods, with the same reference handling.
		/// </summary>
		public virtual unsafe string GroupingTypeParameter {
			[Register ("getGroupingTypeParameter", "()Ljava/lang/String;", "GetGetGroupingTypeParameterHandler")]
			get {
				if (id_getGroupingTypeParameter == IntPtr.Zero)
					id_getGroupingTypeParameter = JNIEnv.GetMethodID (class_ref, "getGroupingTypeParameter", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGroupingTypeParameter), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupingTypeParameter", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The argument's local reference is deleted in finally, so repeated sets do not build
			// up JNI local references.
			[Register ("setGroupingTypeParameter", "(Ljava/lang/String;)V", "GetSetGroupingTypeParameter_Ljava_lang_String_Handler")]
			set {
				if (id_setGroupingTypeParameter_Ljava_lang_String_ == IntPtr.Zero)
					id_setGroupingTypeParameter_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setGroupingTypeParameter", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setGroupingTypeParameter_Ljava_lang_String_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupingTypeParameter", "(Ljava/lang/String;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Creates the _parseDetails callback delegate once, for Java calls that pass a ByteBuffer.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the Java ByteBuffer argument without taking ownership and hands it to
		/// _parseDetails on the managed peer, so a subclass override receives it.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}

		/// <summary>
		/// Creates the getContent callback delegate once and reuses it.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the ByteBuffer passed from Java and forwards it to GetContent on the managed peer.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}

		[Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleToGroupBox$Entry", DoNotGenerateAcw = true)]
		public partial class Entry : global::Java.Lang.Object
		{
			/// <summary>
			/// Separate class-handle cache for the nested Java Entry class, independent of the
			/// outer box's cache.
			/// </summary>
			internal static IntPtr java_class_handle;

			/// <summary>
			/// Resolves the nested class by its "$Entry" JNI name on first access, then returns the
			/// cached handle.
			/// </summary>
			internal static IntPtr class_ref
			{
				get {
					return JNIEnv.FindClass("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleToGroupBox$Entry", ref java_class_handle);
				}
			}

			/// <summary>
			/// Non-virtual target for Entry accessors when the runtime type is a managed subclass
			/// of Entry.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Entry); }
			}

			/// <summary>
			/// Wraps an existing Java Entry object; the runtime uses it when an Entry comes back
			/// from Java, for example from the Entries list.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor_JI;
			/// <summary>
			/// Callback and method-ID caches for Entry's two properties, filled lazily and shared
			/// across all Entry instances.
			/// </summary>
			static Delegate cb_getGroupDescriptionIndex;
			static IntPtr id_getGroupDescriptionIndex;
			static Delegate cb_setGroupDescriptionIndex_I;
			static IntPtr id_setGroupDescriptionIndex_I;
			static Delegate cb_getSampleCount;
			static IntPtr id_getSampleCount;
			static Delegate cb_setSampleCount_J;
			static IntPtr id_setSampleCount_J;
			/// <summary>
			/// Creates the getGroupDescriptionIndex callback delegate once and reuses it.
			/// </summary>
			static Delegate GetGetGroupDescriptionIndexHandler ()
			{
				if (cb_getGroupDescriptionIndex == null)
					cb_getGroupDescriptionIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetGroupDescriptionIndex);
				return cb_getGroupDescriptionIndex;
			}

			/// <summary>
			/// Java calls this to read the index from the managed Entry peer, which may be a
			/// subclass override.
			/// </summary>
			static int n_GetGroupDescriptionIndex (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.GroupDescriptionIndex;
			}

			static Delegate GetSetGroupDescriptionIndex_IHandler ()
			{
				if (cb_setGroupDescriptionIndex_I == null)
					cb_setGroupDescriptionIndex_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetGroupDescriptionIndex_I);
				return cb_setGroupDescriptionIndex_I;
			}

			/// <summary>
			/// Java calls this to assign the index on the managed Entry peer, passing the int
			/// straight through.
			/// </summary>
			static void n_SetGroupDescriptionIndex_I (IntPtr jnienv, IntPtr native__this, int p0)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.GroupDescriptionIndex = p0;
			}

			/// <summary>
			/// The int goes to Java directly as a JValue, so there is no local reference to release
			/// and the finally blocks stay empty.
			/// </summary>
			public virtual unsafe int GroupDescriptionIndex {
				[Register ("getGroupDescriptionIndex", "()I", "GetGetGroupDescriptionIndexHandler")]
				get {
					if (id_getGroupDescriptionIndex == IntPtr.Zero)
						id_getGroupDescriptionIndex = JNIEnv.GetMethodID (class_ref, "getGroupDescriptionIndex", "()I");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallIntMethod  (Handle, id_getGroupDescriptionIndex);
						else
							return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupDescriptionIndex", "()I"));
					} finally {
					}
				}
				// Sets the index through the Java setGroupDescriptionIndex method, using the same
				// virtual or non-virtual choice as the getter.
				[Register ("setGroupDescriptionIndex", "(I)V", "GetSetGroupDescriptionIndex_IHandler")]
				set {
					if (id_setGroupDescriptionIndex_I == IntPtr.Zero)
						id_setGroupDescriptionIndex_I = JNIEnv.GetMethodID (class_ref, "setGroupDescriptionIndex", "(I)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setGroupDescriptionIndex_I, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupDescriptionIndex", "(I)V"), new JValue (value));
					} finally {
					}
				}
			}

			/// <summary>
			/// Creates the getSampleCount callback delegate once and reuses it.
			/// </summary>
			static Delegate GetGetSampleCountHandler ()
			{
				if (cb_getSampleCount == null)
					cb_getSampleCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleCount);
				return cb_getSampleCount;
			}

			/// <summary>
			/// Returns the managed SampleCount to Java as a long, matching the "()J" signature.
			/// </summary>
			static long n_GetSampleCount (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SampleCount;
			}

			static Delegate GetSetSampleCount_JHandler ()
			{
				if (cb_setSampleCount_J == null)
					cb_setSampleCount_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleCount_J);
				return cb_setSampleCount_J;
			}

			/// <summary>
			/// Receives the long argument from Java and assigns it through the SampleCount setter
			/// of the managed peer.
			/// </summary>
			static void n_SetSampleCount_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleToGroupBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SampleCount = p0;
			}

			/// <summary>
			/// Sample count is a long here, matching the Java "J" signature, so values above int
			/// range pass through without narrowing.
			/// </summary>
			public virtual unsafe long SampleCount {
				[Register ("getSampleCount", "()J", "GetGetSampleCountHandler")]
				get {
					if (id_getSampleCount == IntPtr.Zero)
						id_getSampleCount = JNIEnv.GetMethodID (class_ref, "getSampleCount", "()J");
					try {

						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getSampleCount);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleCount", "()J"));
					} finally {
					}
				}
				// Sets the count through the Java setSampleCount method. A subclass goes
				// non-virtually to ThresholdClass so that its own override is not re-entered.
				[Register ("setSampleCount", "(J)V", "GetSetSampleCount_JHandler")]
				set {
					if (id_setSampleCount_J == IntPtr.Zero)
						id_setSampleCount_J = JNIEnv.GetMethodID (class_ref, "setSampleCount", "(J)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSampleCount_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleCount", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

		}
	}
}
