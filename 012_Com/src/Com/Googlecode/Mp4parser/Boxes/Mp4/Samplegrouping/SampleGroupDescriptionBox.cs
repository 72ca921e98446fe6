/*
 * Binds a Java box object that holds a grouping type string, a default length and a list of
 * GroupEntry objects, and that reports its content size. Each property getter and setter looks up
 * its Java method ID once into a static field, then calls the Java object behind Handle. The call
 * is virtual when the runtime type is exactly SampleGroupDescriptionBox and nonvirtual otherwise.
 * Static n_ callbacks, created on demand by the handler methods named in the Register attributes,
 * carry Java calls into managed overrides. Strings and lists are converted to Java references at
 * the boundary, and local references made for a call are deleted once it returns.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleGroupDescriptionBox", DoNotGenerateAcw=true)]
	public partial class SampleGroupDescriptionBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
	{
	/// <summary>
	/// JNI class reference cached by class_ref and shared by all instances; every method-ID lookup
	/// and nonvirtual call depends on it.
	/// </summary>
	internal static IntPtr java_class_handle;

			/// <summary>
			/// Wraps an existing Java object; transfer tells the base class whether it adopts the
			/// reference or leaves it with the caller.
			/// </summary>
			protected SampleGroupDescriptionBox(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

		/// <summary>
		/// Constructor method ID, resolved only when this exact type is constructed from managed
		/// code.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe SampleGroupDescriptionBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Handle already set means the Java peer exists, so constructing again would create
			// a second, unrelated Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass, for example MyBox deriving from this class, gets a Java
				// instance of its own generated class through the runtime type and the "()V"
				// signature, not through class_ref.
				if (GetType () != typeof (SampleGroupDescriptionBox)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Exact-type path: the cached ctor ID builds the Java object, and TransferLocalRef
				// lets SetHandle take over the local reference returned by StartCreateInstance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Resolves the Java class once by its JNI name and stores it in java_class_handle; later
		/// reads return the cached reference.
		/// </summary>
		internal static IntPtr class_ref {
				get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/SampleGroupDescriptionBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two properties mark the level this binding covers; each call below compares
		/// GetType() with ThresholdType to choose its dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
				get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (SampleGroupDescriptionBox); }
				}
		/// <summary>
		/// Delegate for Java calls of getContentSize that must reach a managed override, built once
		/// by the connector named in the Register attribute.
		/// </summary>
		static Delegate cb_getContentSize;
		#pragma warning disable 0169
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Java reads the content size through this callback; the C# long returns unchanged as a
		/// 64-bit Java long.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Protected override of the base box's size query; the ()J signature means no arguments
		/// and a Java long result.
		/// </summary>
		protected override long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {

					// For a subclass, the nonvirtual call runs Java's own getContentSize rather
					// than dispatching back into the managed override, which would loop. On that
					// path the method ID is looked up on each call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getDefaultLength;
		#pragma warning disable 0169
		static Delegate GetGetDefaultLengthHandler ()
		{
			if (cb_getDefaultLength == null)
				cb_getDefaultLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDefaultLength);
			return cb_getDefaultLength;
		}

		/// <summary>
		/// Java-side read of DefaultLength, routed to the managed property, which in turn calls
		/// Java unless a subclass overrides it.
		/// </summary>
		static int n_GetDefaultLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DefaultLength;
		}
#pragma warning restore 0169

		static Delegate cb_setDefaultLength_I;
		#pragma warning disable 0169
		static Delegate GetSetDefaultLength_IHandler ()
		{
			if (cb_setDefaultLength_I == null)
				cb_setDefaultLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDefaultLength_I);
			return cb_setDefaultLength_I;
		}

		/// <summary>
		/// Stores an int sent by Java; any 32-bit value, zero or negative included, passes
		/// unchanged to the managed setter.
		/// </summary>
		static void n_SetDefaultLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.DefaultLength = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Getter method ID, resolved on the first read of DefaultLength and reused afterwards.
		/// </summary>
		static IntPtr id_getDefaultLength;
		/// <summary>
		/// Setter IDs are resolved on first use by the property setters, which the set callbacks
		/// assign through.
		/// </summary>
		static IntPtr id_setDefaultLength_I;
		public virtual unsafe int DefaultLength {
			[Register ("getDefaultLength", "()I", "GetGetDefaultLengthHandler")]
			get {
				if (id_getDefaultLength == IntPtr.Zero)
					id_getDefaultLength = JNIEnv.GetMethodID (class_ref, "getDefaultLength", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getDefaultLength);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultLength", "()I"));
				} finally {
				}
			}
			[Register ("setDefaultLength", "(I)V", "GetSetDefaultLength_IHandler")]
			set {
				if (id_setDefaultLength_I == IntPtr.Zero)
					id_setDefaultLength_I = JNIEnv.GetMethodID (class_ref, "setDefaultLength", "(I)V");
				try {
					// value is wrapped in a JValue as a Java int to match the (I)V signature.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setDefaultLength_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultLength", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate letting Java's getGroupEntries reach a managed override; it is created once and
		/// then reused.
		/// </summary>
		static Delegate cb_getGroupEntries;
		#pragma warning disable 0169
		static Delegate GetGetGroupEntriesHandler ()
		{
			if (cb_getGroupEntries == null)
				cb_getGroupEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupEntries);
			return cb_getGroupEntries;
		}

		static IntPtr n_GetGroupEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Turns the managed list into a Java List local reference, which Java receives as the
			// return value.
			return JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.ToLocalJniHandle (__this.GroupEntries);
		}
#pragma warning restore 0169

		static Delegate cb_setGroupEntries_Ljava_util_List_;
		#pragma warning disable 0169
		static Delegate GetSetGroupEntries_Ljava_util_List_Handler ()
		{
			if (cb_setGroupEntries_Ljava_util_List_ == null)
				cb_setGroupEntries_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGroupEntries_Ljava_util_List_);
			return cb_setGroupEntries_Ljava_util_List_;
		}

		static void n_SetGroupEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle with DoNotTransfer wraps the Java list that the caller passed without
			// taking its reference, so that reference stays with the JNI caller.
			global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry> p0 = global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GroupEntries = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getGroupEntries;
		static IntPtr id_setGroupEntries_Ljava_util_List_;
		/// <summary>
		/// List of entries held by the Java box; the getter and setter convert between IList of
		/// GroupEntry and java.util.List on every access.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry> GroupEntries {
			[Register ("getGroupEntries", "()Ljava/util/List;", "GetGetGroupEntriesHandler")]
			get {
				if (id_getGroupEntries == IntPtr.Zero)
					id_getGroupEntries = JNIEnv.GetMethodID (class_ref, "getGroupEntries", "()Ljava/util/List;");
				try {

					// The Java List that getGroupEntries returns is wrapped as a JavaList of
					// GroupEntry, and TransferLocalRef hands that wrapper the local reference.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getGroupEntries), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setGroupEntries", "(Ljava/util/List;)V", "GetSetGroupEntries_Ljava_util_List_Handler")]
			set {
				if (id_setGroupEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setGroupEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setGroupEntries", "(Ljava/util/List;)V");
				// JNI arguments must be Java references, so the managed list becomes a Java List
				// local reference before the call. The finally block deletes it, which frees it
				// even when the Java method throws.
				IntPtr native_value = global::Android.Runtime.JavaList<Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setGroupEntries_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setGroupEntries", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getGroupingType;
		#pragma warning disable 0169
		static Delegate GetGetGroupingTypeHandler ()
		{
			if (cb_getGroupingType == null)
				cb_getGroupingType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetGroupingType);
			return cb_getGroupingType;
		}

		static IntPtr n_GetGroupingType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A new Java string local reference is created from the managed GroupingType and
			// returned to Java.
			return JNIEnv.NewString (__this.GroupingType);
		}
#pragma warning restore 0169

		static Delegate cb_setGroupingType_Ljava_lang_String_;
		#pragma warning disable 0169
		static Delegate GetSetGroupingType_Ljava_lang_String_Handler ()
		{
			if (cb_setGroupingType_Ljava_lang_String_ == null)
				cb_setGroupingType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetGroupingType_Ljava_lang_String_);
			return cb_setGroupingType_Ljava_lang_String_;
		}

		static void n_SetGroupingType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is read into a managed string without taking ownership of native_p0,
			// which remains with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GroupingType = p0;
		}
		#pragma warning restore 0169

		static IntPtr id_getGroupingType;
		static IntPtr id_setGroupingType_Ljava_lang_String_;
		public virtual unsafe string GroupingType {
			[Register ("getGroupingType", "()Ljava/lang/String;", "GetGetGroupingTypeHandler")]
			get {
				if (id_getGroupingType == IntPtr.Zero)
					id_getGroupingType = JNIEnv.GetMethodID (class_ref, "getGroupingType", "()Ljava/lang/String;");
				try {

					// getGroupingType returns a string local reference that GetString converts
					// and, under TransferLocalRef, releases.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getGroupingType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getGroupingType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setGroupingType", "(Ljava/lang/String;)V", "GetSetGroupingType_Ljava_lang_String_Handler")]
			set {
				if (id_setGroupingType_Ljava_lang_String_ == IntPtr.Zero)
					id_setGroupingType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setGroupingType", "(Ljava/lang/String;)V");
				// value becomes a new Java string local reference for the call; the finally block
				// deletes it afterwards, including when the Java method throws.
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
		/// Callback for Java's parse-details hook. It wraps the incoming ByteBuffer without taking
		/// its reference and passes it to _parseDetails on the managed instance.
		/// </summary>
		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Delegate for Java calls of getContent(ByteBuffer), which pass a buffer in and return
		/// nothing. Its callback wraps that buffer without taking ownership and hands it to the
		/// managed GetContent.
		/// </summary>
		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.SampleGroupDescriptionBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
	}
}
