/*
 * Binds a Java sample-group entry class to managed code through JNI, so that each member calls
 * into the Java object behind Handle. Each member looks up its Java method ID once and caches it
 * in a static field. Calls run both ways: managed callers use RollDistance, Type, Get and Parse,
 * while the static n_ callbacks let Java reach managed overrides. Those callbacks are built on
 * demand by the handler methods named in each Register attribute. Every outgoing call compares
 * GetType() with ThresholdType to choose between virtual and nonvirtual dispatch.
 */
using System;
using System.Text;
using Android.Runtime;
 
 
namespace Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping
{
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RollRecoveryEntry", DoNotGenerateAcw=true)]
	public partial class RollRecoveryEntry : global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.GroupEntry
	{
	/// <summary>
	/// Cached JNI class reference, filled on first use by class_ref through JNIEnv.FindClass and
	/// shared by every instance and method-ID lookup.
	/// </summary>
	internal static IntPtr java_class_handle;

			/// <summary>
			/// Wraps a Java object that already exists; transfer tells the base class whether it
			/// takes over the given reference or leaves it with the caller.
			/// </summary>
			protected RollRecoveryEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
			{
			}

		/// <summary>
		/// Method ID of the Java no-argument constructor, resolved once on the first direct
		/// construction of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe RollRecoveryEntry () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java peer already exists, as when Java created the object
			// and the managed side is being attached, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own generated class, so
				// construction goes by the runtime type; for example, new MyEntry() with MyEntry
				// deriving from this class takes this branch and uses the "()V" signature.
				if (GetType () != typeof (RollRecoveryEntry)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Only the exact type reaches here; TransferLocalRef lets SetHandle take over the
				// local reference that StartCreateInstance returns.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		internal static IntPtr class_ref {
				get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/mp4/samplegrouping/RollRecoveryEntry", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark the level this binding covers; the members below
		/// call virtually only when the runtime type equals ThresholdType.
		/// </summary>
		protected override IntPtr ThresholdClass {
				get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (RollRecoveryEntry); }
				}
		/// <summary>
		/// Delegate for Java-to-managed calls of getRollDistance, created once by the connector
		/// that the getter's Register attribute names.
		/// </summary>
		static Delegate cb_getRollDistance;
		#pragma warning disable 0169
		static Delegate GetGetRollDistanceHandler ()
		{
			if (cb_getRollDistance == null)
				cb_getRollDistance = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, short>) n_GetRollDistance);
			return cb_getRollDistance;
		}

		/// <summary>
		/// Runs when Java calls getRollDistance on an object with a managed peer; it maps
		/// native__this to that instance without taking ownership of the reference, then reads the
		/// managed property.
		/// </summary>
		static short n_GetRollDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.RollDistance;
		}
#pragma warning restore 0169

		static Delegate cb_setRollDistance_S;
		#pragma warning disable 0169
		static Delegate GetSetRollDistance_SHandler ()
		{
			if (cb_setRollDistance_S == null)
				cb_setRollDistance_S = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, short>) n_SetRollDistance_S);
			return cb_setRollDistance_S;
		}

		/// <summary>
		/// Java-to-managed setter path: p0 arrives as a signed 16-bit Java short in the range
		/// -32768 to 32767 and is stored through the managed RollDistance setter.
		/// </summary>
		static void n_SetRollDistance_S (IntPtr jnienv, IntPtr native__this, short p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RollDistance = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The property has a getter and a setter; the setter callback writes through
		/// RollDistance.
		/// </summary>
		static IntPtr id_getRollDistance;
		static IntPtr id_setRollDistance_S;
		public virtual unsafe short RollDistance {
			[Register ("getRollDistance", "()S", "GetGetRollDistanceHandler")]
			get {
				if (id_getRollDistance == IntPtr.Zero)
					id_getRollDistance = JNIEnv.GetMethodID (class_ref, "getRollDistance", "()S");
				try {

					// For a managed subclass, the nonvirtual call runs Java's own getRollDistance.
					// A virtual call would dispatch to the subclass's Java wrapper and back into
					// its managed override, looping. The nonvirtual path looks its method ID up on
					// every call instead of caching it.
					if (GetType () == ThresholdType)
						return JNIEnv.CallShortMethod  (Handle, id_getRollDistance);
					else
						return JNIEnv.CallNonvirtualShortMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getRollDistance", "()S"));
				} finally {
				}
			}
			[Register ("setRollDistance", "(S)V", "GetSetRollDistance_SHandler")]
			set {
				// The setter's ID is cached separately from the getter's; value goes into a JValue
				// as a short to match the (S)V signature.
				if (id_setRollDistance_S == IntPtr.Zero)
					id_setRollDistance_S = JNIEnv.GetMethodID (class_ref, "setRollDistance", "(S)V");
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setRollDistance_S, new JValue (value));
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setRollDistance", "(S)V"), new JValue (value));
				} finally {
				}
			}
		}

		static Delegate cb_getType;
		#pragma warning disable 0169
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString creates a Java string local reference, which becomes the value Java
			// receives from getType.
			return JNIEnv.NewString (__this.Type);
		}
#pragma warning restore 0169

		static IntPtr id_getType;
		
		/// <summary>
		/// Overrides the base entry's Type. The Java getType result becomes a managed string, and
		/// TransferLocalRef lets that conversion release the local reference it receives.
		/// </summary>
		public override unsafe string Type {
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")]
			get {
				if (id_getType == IntPtr.Zero)
					id_getType = JNIEnv.GetMethodID (class_ref, "getType", "()Ljava/lang/String;");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getType), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_get;
		#pragma warning disable 0169
		static Delegate GetGetHandler ()
		{
			if (cb_get == null)
				cb_get = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Get);
			return cb_get;
		}

		static IntPtr n_Get (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed ByteBuffer's Java handle goes back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.Get ());
		}
#pragma warning restore 0169

		static IntPtr id_get;
		[Register ("get", "()Ljava/nio/ByteBuffer;", "GetGetHandler")]
		public override unsafe global::Java.Nio.ByteBuffer Get ()
		{
			if (id_get == IntPtr.Zero)
				id_get = JNIEnv.GetMethodID (class_ref, "get", "()Ljava/nio/ByteBuffer;");
			try {

				// The object that Java's get returns is wrapped as a managed ByteBuffer, and
				// TransferLocalRef hands its local reference to that wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallObjectMethod  (Handle, id_get), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "()Ljava/nio/ByteBuffer;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_parse_Ljava_nio_ByteBuffer_;
		#pragma warning disable 0169
		static Delegate GetParse_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_parse_Ljava_nio_ByteBuffer_ == null)
				cb_parse_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_Parse_Ljava_nio_ByteBuffer_);
			return cb_parse_Ljava_nio_ByteBuffer_;
		}

		static void n_Parse_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Mp4.Samplegrouping.RollRecoveryEntry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Parse (p0);
		}
#pragma warning restore 0169

		static IntPtr id_parse_Ljava_nio_ByteBuffer_;
		/// <summary>
		/// Passes p0's Java peer to Java parse through a JValue, so the bytes are read by the Java
		/// implementation; the method ID is resolved once and the same virtual or nonvirtual choice
		/// applies.
		/// </summary>
		[Register ("parse", "(Ljava/nio/ByteBuffer;)V", "GetParse_Ljava_nio_ByteBuffer_Handler")]
		public virtual unsafe void Parse (global::Java.Nio.ByteBuffer p0)
		{
			if (id_parse_Ljava_nio_ByteBuffer_ == IntPtr.Zero)
				id_parse_Ljava_nio_ByteBuffer_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/nio/ByteBuffer;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_parse_Ljava_nio_ByteBuffer_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/nio/ByteBuffer;)V"), new JValue (p0));
		}
	}
}
