/*
 * Exposes a Java box object and its nested Entry records to C#, forwarding each property and
 * method through JNI to the Java instance held in Handle. For calls from C#, each accessor looks
 * up and caches a Java method ID on first use. It then compares GetType() with ThresholdType: a
 * match means an ordinary virtual call, and a mismatch means a non-virtual call on ThresholdClass,
 * so a C# subclass override does not re-enter itself through the Java base. For calls from Java,
 * each Register attribute names a handler getter whose cached delegate points at an n_ method,
 * which finds the managed wrapper for the Java this and reads or writes the matching C# property.
 * Lists of Entry cross the boundary as java.util.List references converted by JavaList.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.Coremedia.Iso.Boxes.Fragment
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox", DoNotGenerateAcw=true)]
	public partial class TrackFragmentRandomAccessBox : global::Com.Googlecode.Mp4parser.AbstractFullBox
	{
		/// <summary>
		/// Starts as IntPtr.Zero and is filled by FindClass through the ref argument, so the lookup
		/// of the Java class by name happens once and later reads reuse the cached class reference.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method-ID lookup and instance creation for this class goes through this property.
		/// The name uses slashes, the JNI form of a Java class name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox", ref java_class_handle);
			}
		}
		/// <summary>
		/// Paired with ThresholdType: when the object's runtime type is a managed subclass,
		/// accessors call the Java implementation declared on this class non-virtually instead of
		/// dispatching through the object's own Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each accessor compares this with GetType(). Equality means the object is a plain
		/// TrackFragmentRandomAccessBox wrapper, so a normal virtual JNI call reaches the right
		/// Java method.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TrackFragmentRandomAccessBox); }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer tells the base
		/// class whether it takes over the incoming JNI reference or only borrows it.
		/// </summary>
		protected TrackFragmentRandomAccessBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// JNI ID of the no-argument Java constructor. It stays zero until the first direct
		/// construction of this exact type and is then reused by every later construction.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/constructor[@name='TrackFragmentRandomAccessBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TrackFragmentRandomAccessBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor is given IntPtr.Zero, so a non-zero Handle here means a Java
			// object is already bound to this wrapper; the constructor then returns without
			// creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass is created from GetType() with the "()V" signature rather
				// than from this class's constructor ID. The Java object is then of the subclass's
				// own registered type, so Java calls on it can reach the subclass's overrides.
				if (GetType () != typeof (TrackFragmentRandomAccessBox)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact type reaches this point. StartCreateInstance allocates the Java
				// object and SetHandle takes the returned local reference before
				// FinishCreateInstance runs the constructor, because FinishCreateInstance needs
				// the handle already set.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Holds the delegate Java uses to reach n_GetContentSize. Keeping it in a static field
		/// means it is built once and stays referenced for as long as Java may call it.
		/// </summary>
		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ContentSize. Returns the cached delegate and creates
		/// it on the first request through JNINativeWrapper.CreateDelegate; later requests get the
		/// same instance.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Entry point for Java calls to getContentSize. It resolves the managed wrapper for
		/// native__this with DoNotTransfer, because the reference belongs to the caller's frame,
		/// and returns the C# property, so a subclass override answers.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		static IntPtr id_getContentSize;
		/// <summary>
		/// Protected read-only override of the base box's content size. The long result matches the
		/// Java descriptor "()J".
		/// </summary>
		protected override unsafe long ContentSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getContentSize' and count(parameter)=0]"
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				// Method IDs are resolved lazily and cached in statics. Only the virtual branch
				// uses the cached ID; the non-virtual branch calls GetMethodID on ThresholdClass
				// again on every call.
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// For example, on an exact TrackFragmentRandomAccessBox the types match and
					// CallLongMethod dispatches normally. On a C# subclass they differ, so
					// CallNonvirtualLongMethod runs this Java class's getContentSize and skips any
					// override.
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
		/// <summary>
		/// Named by the Register attribute on the Entries getter. The delegate is built on the
		/// first request and reused after that.
		/// </summary>
		static Delegate GetGetEntriesHandler ()
		{
			if (cb_getEntries == null)
				cb_getEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetEntries);
			return cb_getEntries;
		}

		/// <summary>
		/// Java's call to getEntries lands here. It finds the managed wrapper without taking
		/// ownership of native__this and reads Entries, so an overriding getter in a subclass
		/// supplies the list.
		/// </summary>
		static IntPtr n_GetEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed IList into a local Java reference, and that
			// reference becomes the java.util.List returned to the Java caller.
			return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.ToLocalJniHandle (__this.Entries);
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

		/// <summary>
		/// Java's call to setEntries lands here. The incoming list reference is borrowed, not
		/// owned, so it is wrapped with DoNotTransfer before being handed to the managed setter.
		/// </summary>
		static void n_SetEntries_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> p0 = global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property, rather than calling Java directly, lets a subclass
			// override of the Entries setter see the value.
			__this.Entries = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate cached IDs for the getter and the setter; each one is filled on the first use
		/// of its own accessor.
		/// </summary>
		static IntPtr id_getEntries;
		static IntPtr id_setEntries_Ljava_util_List_;
		/// <summary>
		/// Each read makes a new IList view from the Java list reference that getEntries returns.
		/// The view is not cached here, so two reads give two wrapper objects.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> Entries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getEntries' and count(parameter)=0]"
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				try {
					// TransferLocalRef gives the local reference returned by CallObjectMethod to
					// the list wrapper, so the getter itself never deletes it.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter's descriptor "(Ljava/util/List;)V" means any IList is passed to Java as a
			// java.util.List reference.
			[Register ("setEntries", "(Ljava/util/List;)V", "GetSetEntries_Ljava_util_List_Handler")]
			set {
				if (id_setEntries_Ljava_util_List_ == IntPtr.Zero)
					id_setEntries_Ljava_util_List_ = JNIEnv.GetMethodID (class_ref, "setEntries", "(Ljava/util/List;)V");
				// The value is turned into a local Java reference before the call. The finally
				// block deletes it whether the Java call returns or throws, so repeated sets do
				// not pile up local references.
				IntPtr native_value = global::Android.Runtime.JavaList<Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry>.ToLocalJniHandle (value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setEntries_Ljava_util_List_, new JValue (native_value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setEntries", "(Ljava/util/List;)V"), new JValue (native_value));
				} finally {
					// Only this local reference is dropped; if setEntries kept the list, the Java
					// object itself stays alive.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Delegate for Java calls to getLengthSizeOfSampleNum, cached in the same way as the other
		/// handlers.
		/// </summary>
		static Delegate cb_getLengthSizeOfSampleNum;
#pragma warning disable 0169
		static Delegate GetGetLengthSizeOfSampleNumHandler ()
		{
			if (cb_getLengthSizeOfSampleNum == null)
				cb_getLengthSizeOfSampleNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLengthSizeOfSampleNum);
			return cb_getLengthSizeOfSampleNum;
		}

		/// <summary>
		/// Returns the managed property, so a C# override answers Java's getLengthSizeOfSampleNum
		/// call.
		/// </summary>
		static int n_GetLengthSizeOfSampleNum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthSizeOfSampleNum;
		}
#pragma warning restore 0169

		static Delegate cb_setLengthSizeOfSampleNum_I;
#pragma warning disable 0169
		static Delegate GetSetLengthSizeOfSampleNum_IHandler ()
		{
			if (cb_setLengthSizeOfSampleNum_I == null)
				cb_setLengthSizeOfSampleNum_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLengthSizeOfSampleNum_I);
			return cb_setLengthSizeOfSampleNum_I;
		}

		/// <summary>
		/// Passes Java's int argument straight to the managed setter. An int needs no reference
		/// conversion or ownership handling, unlike the list in setEntries.
		/// </summary>
		static void n_SetLengthSizeOfSampleNum_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LengthSizeOfSampleNum = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLengthSizeOfSampleNum;
		static IntPtr id_setLengthSizeOfSampleNum_I;
		/// <summary>
		/// An int property mapped to getLengthSizeOfSampleNum "()I" and setLengthSizeOfSampleNum
		/// "(I)V". The value goes through unchanged, with no range check on the managed side.
		/// </summary>
		public virtual unsafe int LengthSizeOfSampleNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getLengthSizeOfSampleNum' and count(parameter)=0]"
			[Register ("getLengthSizeOfSampleNum", "()I", "GetGetLengthSizeOfSampleNumHandler")]
			get {
				if (id_getLengthSizeOfSampleNum == IntPtr.Zero)
					id_getLengthSizeOfSampleNum = JNIEnv.GetMethodID (class_ref, "getLengthSizeOfSampleNum", "()I");
				try {
					// The same ThresholdType test as in ContentSize, but it returns an int through
					// CallIntMethod or CallNonvirtualIntMethod.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLengthSizeOfSampleNum);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLengthSizeOfSampleNum", "()I"));
				} finally {
				}
			}
			[Register ("setLengthSizeOfSampleNum", "(I)V", "GetSetLengthSizeOfSampleNum_IHandler")]
			set {
				if (id_setLengthSizeOfSampleNum_I == IntPtr.Zero)
					id_setLengthSizeOfSampleNum_I = JNIEnv.GetMethodID (class_ref, "setLengthSizeOfSampleNum", "(I)V");
				try {
					// JValue wraps the int as the single argument; the getter's ThresholdType test
					// picks virtual or non-virtual dispatch here too.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLengthSizeOfSampleNum_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLengthSizeOfSampleNum", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Same callback pattern as the sample-number handlers, for Java's getLengthSizeOfTrafNum.
		/// </summary>
		static Delegate cb_getLengthSizeOfTrafNum;
#pragma warning disable 0169
		static Delegate GetGetLengthSizeOfTrafNumHandler ()
		{
			if (cb_getLengthSizeOfTrafNum == null)
				cb_getLengthSizeOfTrafNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLengthSizeOfTrafNum);
			return cb_getLengthSizeOfTrafNum;
		}

		static int n_GetLengthSizeOfTrafNum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthSizeOfTrafNum;
		}
#pragma warning restore 0169

		static Delegate cb_setLengthSizeOfTrafNum_I;
#pragma warning disable 0169
		static Delegate GetSetLengthSizeOfTrafNum_IHandler ()
		{
			if (cb_setLengthSizeOfTrafNum_I == null)
				cb_setLengthSizeOfTrafNum_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLengthSizeOfTrafNum_I);
			return cb_setLengthSizeOfTrafNum_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed LengthSizeOfTrafNum setter on the wrapper
		/// found for native__this.
		/// </summary>
		static void n_SetLengthSizeOfTrafNum_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LengthSizeOfTrafNum = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLengthSizeOfTrafNum;
		static IntPtr id_setLengthSizeOfTrafNum_I;
		/// <summary>
		/// Same shape as LengthSizeOfSampleNum. No validation happens here, so any int reaches
		/// Java's setLengthSizeOfTrafNum.
		/// </summary>
		public virtual unsafe int LengthSizeOfTrafNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getLengthSizeOfTrafNum' and count(parameter)=0]"
			[Register ("getLengthSizeOfTrafNum", "()I", "GetGetLengthSizeOfTrafNumHandler")]
			get {
				if (id_getLengthSizeOfTrafNum == IntPtr.Zero)
					id_getLengthSizeOfTrafNum = JNIEnv.GetMethodID (class_ref, "getLengthSizeOfTrafNum", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLengthSizeOfTrafNum);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLengthSizeOfTrafNum", "()I"));
				} finally {
				}
			}
			[Register ("setLengthSizeOfTrafNum", "(I)V", "GetSetLengthSizeOfTrafNum_IHandler")]
			set {
				if (id_setLengthSizeOfTrafNum_I == IntPtr.Zero)
					id_setLengthSizeOfTrafNum_I = JNIEnv.GetMethodID (class_ref, "setLengthSizeOfTrafNum", "(I)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLengthSizeOfTrafNum_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLengthSizeOfTrafNum", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		/// <summary>
		/// Same callback pattern again, for getLengthSizeOfTrunNum.
		/// </summary>
		static Delegate cb_getLengthSizeOfTrunNum;
#pragma warning disable 0169
		static Delegate GetGetLengthSizeOfTrunNumHandler ()
		{
			if (cb_getLengthSizeOfTrunNum == null)
				cb_getLengthSizeOfTrunNum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLengthSizeOfTrunNum);
			return cb_getLengthSizeOfTrunNum;
		}

		static int n_GetLengthSizeOfTrunNum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LengthSizeOfTrunNum;
		}
#pragma warning restore 0169

		static Delegate cb_setLengthSizeOfTrunNum_I;
#pragma warning disable 0169
		static Delegate GetSetLengthSizeOfTrunNum_IHandler ()
		{
			if (cb_setLengthSizeOfTrunNum_I == null)
				cb_setLengthSizeOfTrunNum_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLengthSizeOfTrunNum_I);
			return cb_setLengthSizeOfTrunNum_I;
		}

		/// <summary>
		/// Forwards Java's int argument to the managed LengthSizeOfTrunNum setter, so a subclass
		/// override receives it.
		/// </summary>
		static void n_SetLengthSizeOfTrunNum_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.LengthSizeOfTrunNum = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getLengthSizeOfTrunNum;
		static IntPtr id_setLengthSizeOfTrunNum_I;
		/// <summary>
		/// The third int length-size property, mapped to getLengthSizeOfTrunNum and
		/// setLengthSizeOfTrunNum with descriptors "()I" and "(I)V".
		/// </summary>
		public virtual unsafe int LengthSizeOfTrunNum {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getLengthSizeOfTrunNum' and count(parameter)=0]"
			[Register ("getLengthSizeOfTrunNum", "()I", "GetGetLengthSizeOfTrunNumHandler")]
			get {
				if (id_getLengthSizeOfTrunNum == IntPtr.Zero)
					id_getLengthSizeOfTrunNum = JNIEnv.GetMethodID (class_ref, "getLengthSizeOfTrunNum", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getLengthSizeOfTrunNum);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLengthSizeOfTrunNum", "()I"));
				} finally {
				}
			}
			[Register ("setLengthSizeOfTrunNum", "(I)V", "GetSetLengthSizeOfTrunNum_IHandler")]
			set {
				if (id_setLengthSizeOfTrunNum_I == IntPtr.Zero)
					id_setLengthSizeOfTrunNum_I = JNIEnv.GetMethodID (class_ref, "setLengthSizeOfTrunNum", "(I)V");
				try {
					// The non-virtual branch repeats GetMethodID on every call instead of using
					// the cached id_setLengthSizeOfTrunNum_I.
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setLengthSizeOfTrunNum_I, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLengthSizeOfTrunNum", "(I)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getNumberOfEntries;
#pragma warning disable 0169
		static Delegate GetGetNumberOfEntriesHandler ()
		{
			if (cb_getNumberOfEntries == null)
				cb_getNumberOfEntries = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNumberOfEntries);
			return cb_getNumberOfEntries;
		}

		/// <summary>
		/// Answers Java's getNumberOfEntries by reading the managed property of the wrapper.
		/// </summary>
		static long n_GetNumberOfEntries (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumberOfEntries;
		}
#pragma warning restore 0169

		static IntPtr id_getNumberOfEntries;
		/// <summary>
		/// Read-only on the managed side. The long comes from Java's getNumberOfEntries and is not
		/// computed from Entries here.
		/// </summary>
		public virtual unsafe long NumberOfEntries {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getNumberOfEntries' and count(parameter)=0]"
			[Register ("getNumberOfEntries", "()J", "GetGetNumberOfEntriesHandler")]
			get {
				if (id_getNumberOfEntries == IntPtr.Zero)
					id_getNumberOfEntries = JNIEnv.GetMethodID (class_ref, "getNumberOfEntries", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getNumberOfEntries);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getNumberOfEntries", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getReserved;
#pragma warning disable 0169
		static Delegate GetGetReservedHandler ()
		{
			if (cb_getReserved == null)
				cb_getReserved = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetReserved);
			return cb_getReserved;
		}

		/// <summary>
		/// Answers Java's getReserved from the managed Reserved property.
		/// </summary>
		static int n_GetReserved (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Reserved;
		}
#pragma warning restore 0169

		static IntPtr id_getReserved;
		/// <summary>
		/// Read-only int read from getReserved "()I"; no setter is bound.
		/// </summary>
		public virtual unsafe int Reserved {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getReserved' and count(parameter)=0]"
			[Register ("getReserved", "()I", "GetGetReservedHandler")]
			get {
				if (id_getReserved == IntPtr.Zero)
					id_getReserved = JNIEnv.GetMethodID (class_ref, "getReserved", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getReserved);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getReserved", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getTrackId;
#pragma warning disable 0169
		static Delegate GetGetTrackIdHandler ()
		{
			if (cb_getTrackId == null)
				cb_getTrackId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTrackId);
			return cb_getTrackId;
		}

		static long n_GetTrackId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TrackId;
		}
#pragma warning restore 0169

		static Delegate cb_setTrackId_J;
#pragma warning disable 0169
		static Delegate GetSetTrackId_JHandler ()
		{
			if (cb_setTrackId_J == null)
				cb_setTrackId_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTrackId_J);
			return cb_setTrackId_J;
		}

		/// <summary>
		/// Java's long argument is passed directly to the TrackId setter; no reference handling is
		/// needed.
		/// </summary>
		static void n_SetTrackId_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackId = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getTrackId;
		static IntPtr id_setTrackId_J;
		/// <summary>
		/// A long property ("()J" and "(J)V"). Unlike the three length-size properties, it crosses
		/// JNI as a 64-bit value.
		/// </summary>
		public virtual unsafe long TrackId {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getTrackId' and count(parameter)=0]"
			[Register ("getTrackId", "()J", "GetGetTrackIdHandler")]
			get {
				if (id_getTrackId == IntPtr.Zero)
					id_getTrackId = JNIEnv.GetMethodID (class_ref, "getTrackId", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getTrackId);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackId", "()J"));
				} finally {
				}
			}
			[Register ("setTrackId", "(J)V", "GetSetTrackId_JHandler")]
			set {
				if (id_setTrackId_J == IntPtr.Zero)
					id_setTrackId_J = JNIEnv.GetMethodID (class_ref, "setTrackId", "(J)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setTrackId_J, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrackId", "(J)V"), new JValue (value));
				} finally {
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
		/// Wraps both the box and the ByteBuffer argument without taking their references, then
		/// calls _parseDetails on the wrapper, so a subclass override receives the buffer.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='_parseDetails' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("_parseDetails", "(Ljava/nio/ByteBuffer;)V", "Get_parseDetails_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void _parseDetails (global::Java.Nio.ByteBuffer p0)
		{
			// Unlike the property accessors, this method has no ThresholdType branch. It always
			// calls through the cached ID with CallVoidMethod, which dispatches virtually on the
			// Java object.
			if (id__parseDetails_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id__parseDetails_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "_parseDetails", "(Ljava/nio/ByteBuffer;)V");
			try {
				// The single ByteBuffer argument goes into a one-element JValue array on the
				// stack. It lives only for this call and needs no freeing.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id__parseDetails_Ljava_nio_ByteBuffer_, __args);
			} finally {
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
		/// Java's getContent(ByteBuffer) lands here. The buffer is wrapped without ownership and
		/// passed to the managed GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox']/method[@name='getContent' and count(parameter)=1 and parameter[1][@type='java.nio.ByteBuffer']]"
		[Register ("getContent", "(Ljava/nio/ByteBuffer;)V", "GetGetContent_Ljava_nio_ByteBuffer_Handler")]
		protected override unsafe void GetContent (global::Java.Nio.ByteBuffer p0)
		{
			// Same one-argument pattern as _parseDetails. The buffer is passed by reference, so
			// whatever Java writes into it can be seen through p0 after the call.
			if (id_getContent_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_getContent_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "getContent", "(Ljava/nio/ByteBuffer;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_getContent_Ljava_nio_ByteBuffer_, __args);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']"
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox$Entry", DoNotGenerateAcw=true)]
		public partial class Entry : global::Java.Lang.Object
		{
			/// <summary>
			/// Entry keeps its own cache and resolves the nested Java class, whose name uses the $
			/// separator. This cache is separate from the outer class's handle.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// The new modifier hides the inherited class_ref, so every lookup inside Entry uses
			/// the Entry Java class.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/coremedia/iso/boxes/fragment/TrackFragmentRandomAccessBox$Entry", ref java_class_handle);
				}
			}
			/// <summary>
			/// Gives Entry's accessors the nested Java class as the target for non-virtual calls
			/// made on behalf of C# subclasses of Entry.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Entry); }
			}

			/// <summary>
			/// Wraps an existing Java Entry, such as the elements read from a java.util.List by the
			/// outer Entries getter.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			static IntPtr id_ctor;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/constructor[@name='TrackFragmentRandomAccessBox.Entry' and count(parameter)=0]"
			[Register (".ctor", "()V", "")]
			public unsafe Entry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java object is already bound, so no new Entry is
				// constructed on the Java side.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// A subclass is created from its own registered Java type; the exact type uses
					// the cached no-argument constructor ID.
					if (GetType () != typeof (Entry)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V");
						return;
					}

					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
				} finally {
				}
			}

			/// <summary>
			/// Cached ID of the five-long constructor "(JJJJJ)V". It is kept apart from id_ctor
			/// because each constructor signature has its own method ID.
			/// </summary>
			static IntPtr id_ctor_JJJJJ;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/constructor[@name='TrackFragmentRandomAccessBox.Entry' and count(parameter)=5 and parameter[1][@type='long'] and parameter[2][@type='long'] and parameter[3][@type='long'] and parameter[4][@type='long'] and parameter[5][@type='long']]"
			[Register (".ctor", "(JJJJJ)V", "")]
			public unsafe Entry (long p0, long p1, long p2, long p3, long p4) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				try {

					// For a subclass, the five values go to its Java type both when it is
					// allocated and again in FinishCreateInstance, in the same p0-to-p4 order as
					// the signature.
					if (GetType () != typeof (Entry)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(JJJJJ)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(JJJJJ)V", new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
						return;
					}

					// All five parameters are long, so the compiler cannot catch swapped
					// arguments. They are passed strictly in order p0..p4 to the Java
					// constructor's parameters.
					if (id_ctor_JJJJJ == IntPtr.Zero)
						id_ctor_JJJJJ = JNIEnv.GetMethodID (class_ref, "<init>", "(JJJJJ)V");
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_JJJJJ, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_JJJJJ, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4));
				} finally {
				}
			}

			/// <summary>
			/// Delegate for Java calls to getMoofOffset on an Entry, built on first request.
			/// </summary>
			static Delegate cb_getMoofOffset;
#pragma warning disable 0169
			static Delegate GetGetMoofOffsetHandler ()
			{
				if (cb_getMoofOffset == null)
					cb_getMoofOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMoofOffset);
				return cb_getMoofOffset;
			}

			/// <summary>
			/// Resolves the Entry wrapper for native__this and returns its managed MoofOffset, so a
			/// C# override answers.
			/// </summary>
			static long n_GetMoofOffset (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.MoofOffset;
			}
#pragma warning restore 0169

			static Delegate cb_setMoofOffset_J;
#pragma warning disable 0169
			static Delegate GetSetMoofOffset_JHandler ()
			{
				if (cb_setMoofOffset_J == null)
					cb_setMoofOffset_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetMoofOffset_J);
				return cb_setMoofOffset_J;
			}

			/// <summary>
			/// Forwards Java's long to the managed MoofOffset setter.
			/// </summary>
			static void n_SetMoofOffset_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.MoofOffset = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getMoofOffset;
			static IntPtr id_setMoofOffset_J;
			/// <summary>
			/// A long property backed by getMoofOffset "()J" and setMoofOffset "(J)V"; the managed
			/// side keeps no copy of it.
			/// </summary>
			public virtual unsafe long MoofOffset {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getMoofOffset' and count(parameter)=0]"
				[Register ("getMoofOffset", "()J", "GetGetMoofOffsetHandler")]
				get {
					if (id_getMoofOffset == IntPtr.Zero)
						id_getMoofOffset = JNIEnv.GetMethodID (class_ref, "getMoofOffset", "()J");
					try {
						// An exact Entry uses the cached ID; a subclass calls Entry's Java method
						// non-virtually to avoid re-entering its own override.
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getMoofOffset);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMoofOffset", "()J"));
					} finally {
					}
				}
				[Register ("setMoofOffset", "(J)V", "GetSetMoofOffset_JHandler")]
				set {
					if (id_setMoofOffset_J == IntPtr.Zero)
						id_setMoofOffset_J = JNIEnv.GetMethodID (class_ref, "setMoofOffset", "(J)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setMoofOffset_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMoofOffset", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

			static Delegate cb_getSampleNumber;
#pragma warning disable 0169
			static Delegate GetGetSampleNumberHandler ()
			{
				if (cb_getSampleNumber == null)
					cb_getSampleNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetSampleNumber);
				return cb_getSampleNumber;
			}

			/// <summary>
			/// Returns the managed SampleNumber for Java's getSampleNumber call.
			/// </summary>
			static long n_GetSampleNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SampleNumber;
			}
#pragma warning restore 0169

			static Delegate cb_setSampleNumber_J;
#pragma warning disable 0169
			static Delegate GetSetSampleNumber_JHandler ()
			{
				if (cb_setSampleNumber_J == null)
					cb_setSampleNumber_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetSampleNumber_J);
				return cb_setSampleNumber_J;
			}

			static void n_SetSampleNumber_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.SampleNumber = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getSampleNumber;
			static IntPtr id_setSampleNumber_J;
			/// <summary>
			/// A long property backed by getSampleNumber and setSampleNumber. Each read and write
			/// is a JNI round trip, with no caching on the managed side.
			/// </summary>
			public virtual unsafe long SampleNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getSampleNumber' and count(parameter)=0]"
				[Register ("getSampleNumber", "()J", "GetGetSampleNumberHandler")]
				get {
					if (id_getSampleNumber == IntPtr.Zero)
						id_getSampleNumber = JNIEnv.GetMethodID (class_ref, "getSampleNumber", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getSampleNumber);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleNumber", "()J"));
					} finally {
					}
				}
				[Register ("setSampleNumber", "(J)V", "GetSetSampleNumber_JHandler")]
				set {
					if (id_setSampleNumber_J == IntPtr.Zero)
						id_setSampleNumber_J = JNIEnv.GetMethodID (class_ref, "setSampleNumber", "(J)V");
					try {
						// The long is passed as a single JValue to setSampleNumber; which dispatch
						// is used depends only on the runtime type.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setSampleNumber_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleNumber", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

			static Delegate cb_getTime;
#pragma warning disable 0169
			static Delegate GetGetTimeHandler ()
			{
				if (cb_getTime == null)
					cb_getTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTime);
				return cb_getTime;
			}

			/// <summary>
			/// Returns the managed Time for Java's getTime call.
			/// </summary>
			static long n_GetTime (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Time;
			}
#pragma warning restore 0169

			static Delegate cb_setTime_J;
#pragma warning disable 0169
			static Delegate GetSetTime_JHandler ()
			{
				if (cb_setTime_J == null)
					cb_setTime_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTime_J);
				return cb_setTime_J;
			}

			static void n_SetTime_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Time = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getTime;
			static IntPtr id_setTime_J;
			/// <summary>
			/// A long property backed by getTime "()J" and setTime "(J)V". The value is passed as
			/// is, with no unit conversion here.
			/// </summary>
			public virtual unsafe long Time {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getTime' and count(parameter)=0]"
				[Register ("getTime", "()J", "GetGetTimeHandler")]
				get {
					if (id_getTime == IntPtr.Zero)
						id_getTime = JNIEnv.GetMethodID (class_ref, "getTime", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getTime);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTime", "()J"));
					} finally {
					}
				}
				[Register ("setTime", "(J)V", "GetSetTime_JHandler")]
				set {
					if (id_setTime_J == IntPtr.Zero)
						id_setTime_J = JNIEnv.GetMethodID (class_ref, "setTime", "(J)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setTime_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTime", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

			static Delegate cb_getTrafNumber;
#pragma warning disable 0169
			static Delegate GetGetTrafNumberHandler ()
			{
				if (cb_getTrafNumber == null)
					cb_getTrafNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTrafNumber);
				return cb_getTrafNumber;
			}

			/// <summary>
			/// Returns the managed TrafNumber for Java's getTrafNumber call.
			/// </summary>
			static long n_GetTrafNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TrafNumber;
			}
#pragma warning restore 0169

			static Delegate cb_setTrafNumber_J;
#pragma warning disable 0169
			static Delegate GetSetTrafNumber_JHandler ()
			{
				if (cb_setTrafNumber_J == null)
					cb_setTrafNumber_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTrafNumber_J);
				return cb_setTrafNumber_J;
			}

			static void n_SetTrafNumber_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TrafNumber = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getTrafNumber;
			static IntPtr id_setTrafNumber_J;
			/// <summary>
			/// A long property backed by getTrafNumber and setTrafNumber, read and written through
			/// the Java object on every access.
			/// </summary>
			public virtual unsafe long TrafNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getTrafNumber' and count(parameter)=0]"
				[Register ("getTrafNumber", "()J", "GetGetTrafNumberHandler")]
				get {
					if (id_getTrafNumber == IntPtr.Zero)
						id_getTrafNumber = JNIEnv.GetMethodID (class_ref, "getTrafNumber", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getTrafNumber);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrafNumber", "()J"));
					} finally {
					}
				}
				[Register ("setTrafNumber", "(J)V", "GetSetTrafNumber_JHandler")]
				set {
					if (id_setTrafNumber_J == IntPtr.Zero)
						id_setTrafNumber_J = JNIEnv.GetMethodID (class_ref, "setTrafNumber", "(J)V");
					try {
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setTrafNumber_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrafNumber", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

			static Delegate cb_getTrunNumber;
#pragma warning disable 0169
			static Delegate GetGetTrunNumberHandler ()
			{
				if (cb_getTrunNumber == null)
					cb_getTrunNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTrunNumber);
				return cb_getTrunNumber;
			}

			/// <summary>
			/// Returns the managed TrunNumber for Java's getTrunNumber call.
			/// </summary>
			static long n_GetTrunNumber (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TrunNumber;
			}
#pragma warning restore 0169

			static Delegate cb_setTrunNumber_J;
#pragma warning disable 0169
			static Delegate GetSetTrunNumber_JHandler ()
			{
				if (cb_setTrunNumber_J == null)
					cb_setTrunNumber_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetTrunNumber_J);
				return cb_setTrunNumber_J;
			}

			static void n_SetTrunNumber_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentRandomAccessBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.TrunNumber = p0;
			}
#pragma warning restore 0169

			static IntPtr id_getTrunNumber;
			static IntPtr id_setTrunNumber_J;
			/// <summary>
			/// A long property backed by getTrunNumber and setTrunNumber, following the same
			/// cached-ID and ThresholdType rules as the other Entry properties.
			/// </summary>
			public virtual unsafe long TrunNumber {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.coremedia.iso.boxes.fragment']/class[@name='TrackFragmentRandomAccessBox.Entry']/method[@name='getTrunNumber' and count(parameter)=0]"
				[Register ("getTrunNumber", "()J", "GetGetTrunNumberHandler")]
				get {
					if (id_getTrunNumber == IntPtr.Zero)
						id_getTrunNumber = JNIEnv.GetMethodID (class_ref, "getTrunNumber", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod  (Handle, id_getTrunNumber);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrunNumber", "()J"));
					} finally {
					}
				}
				[Register ("setTrunNumber", "(J)V", "GetSetTrunNumber_JHandler")]
				set {
					if (id_setTrunNumber_J == IntPtr.Zero)
						id_setTrunNumber_J = JNIEnv.GetMethodID (class_ref, "setTrunNumber", "(J)V");
					try {
						// On a subclass, the method ID is looked up on ThresholdClass again on
						// every set, instead of using id_setTrunNumber_J.
						if (GetType () == ThresholdType)
							JNIEnv.CallVoidMethod (Handle, id_setTrunNumber_J, new JValue (value));
						else
							JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTrunNumber", "(J)V"), new JValue (value));
					} finally {
					}
				}
			}

		}
	}
}
