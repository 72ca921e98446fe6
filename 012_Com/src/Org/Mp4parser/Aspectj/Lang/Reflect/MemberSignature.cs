/*
 * Wraps a Java MemberSignature object so managed code can call it, and lets Java call back into
 * managed implementations of IMemberSignature. The invoker rejects any handle that is not a
 * MemberSignature before the base class takes it. It then holds a global reference to that
 * instance's runtime class, and each accessor finds its Java method ID against that class on first
 * use and caches it per instance. Each member also has a static n_ handler, wrapped once in a
 * cached delegate, that borrows the managed peer and turns its result into a JNI value for Java.
 * Dispose frees the class reference before the base class releases the instance.
 */
using System;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Lang.Reflect {
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.mp4parser.aspectj.lang.reflect']/interface[@name='MemberSignature']"
	[Register ("org/mp4parser/aspectj/lang/reflect/MemberSignature", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignatureInvoker")]
	public partial interface IMemberSignature : IJavaObject, global::Org.Aspectj.Lang.ISignature {
	}

	/// <summary>
	/// Only wraps objects that already exist in Java; no Java-side class is produced for it, and a
	/// Java handle reaches it through the two-argument constructor.
	/// </summary>
	[Register ("org/mp4parser/aspectj/lang/reflect/MemberSignature", DoNotGenerateAcw=true)]
	internal class IMemberSignatureInvoker : global::Java.Lang.Object, IMemberSignature {
		/// <summary>
		/// Static and shared by all instances; it is used only for the instance-of test in
		/// Validate, while method lookup goes through the per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/mp4parser/aspectj/lang/reflect/MemberSignature");
		/// <summary>
		/// The base object reads this reference and ThresholdType to identify the Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMemberSignatureInvoker); }
		}

		/// <summary>
		/// Owned by this instance from construction until Dispose zeroes it; every method ID lookup
		/// below depends on it.
		/// </summary>
		IntPtr class_ref;

		public IMemberSignatureInvoker (IntPtr handle, JniHandleOwnership transfer) : 
				base (Validate (handle), transfer)
		{
			// Validate ran as the base constructor argument, so Handle here is a confirmed
			// MemberSignature and its class lookup cannot mismatch.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local class reference is dropped right after being promoted, leaving the global
			// reference as the only one kept.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		public static new IMemberSignature GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// On a mismatch the message reports the handle's actual Java class name next to the
			// expected one.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "org.mp4parser.aspectj.lang.reflect.MemberSignature"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check plus reset make repeated Dispose calls release the global reference
			// only once.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_getDeclaringType;
		static Delegate GetGetDeclaringTypeHandler ()
		{
			// The delegate is built on first request and reused afterwards, so every later
			// registration shares one instance.
			if (cb_getDeclaringType == null) {
				cb_getDeclaringType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeclaringType);
			}
			return cb_getDeclaringType;
		}

		static IntPtr n_GetDeclaringType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of native__this with Java; the managed peer only uses
			// it for the length of this call.
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Class result goes back to Java as a new local reference that the calling frame
			// becomes responsible for.
			return JNIEnv.ToLocalJniHandle (__this.DeclaringType);
		}

		IntPtr id_getDeclaringType;
		public Java.Lang.Class DeclaringType {
			get {
				// A zero field means the ID has not been looked up yet; after the first call the
				// cached ID is reused for this instance.
				if (id_getDeclaringType == IntPtr.Zero)
					id_getDeclaringType = JNIEnv.GetMethodID (class_ref, "getDeclaringType", "()Ljava/lang/Class;");
				// TransferLocalRef hands the returned local reference to the Class wrapper, which
				// is then responsible for releasing it.
				return global::Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getDeclaringType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDeclaringTypeName;
		static Delegate GetGetDeclaringTypeNameHandler ()
		{
			if (cb_getDeclaringTypeName == null) {
				cb_getDeclaringTypeName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeclaringTypeName);
			}
			return cb_getDeclaringTypeName;
		}

		static IntPtr n_GetDeclaringTypeName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed string is copied into a new Java string before being returned across
			// JNI.
			return JNIEnv.NewString (__this.DeclaringTypeName);
		}

		IntPtr id_getDeclaringTypeName;
		public string DeclaringTypeName {
			get {
				if (id_getDeclaringTypeName == IntPtr.Zero)
					id_getDeclaringTypeName = JNIEnv.GetMethodID (class_ref, "getDeclaringTypeName", "()Ljava/lang/String;");
				// GetString turns the returned Java string into a managed string and takes over
				// the local reference it came in.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDeclaringTypeName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getModifiers;
		static Delegate GetGetModifiersHandler ()
		{
			if (cb_getModifiers == null) {
				cb_getModifiers = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetModifiers);
			}
			return cb_getModifiers;
		}

		static int n_GetModifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int needs no conversion and crosses JNI unchanged.
			return __this.Modifiers;
		}

		IntPtr id_getModifiers;
		public int Modifiers {
			get {
				if (id_getModifiers == IntPtr.Zero)
					id_getModifiers = JNIEnv.GetMethodID (class_ref, "getModifiers", "()I");
				// The raw modifier bit set from Java is returned without interpreting any flag.
				return JNIEnv.CallIntMethod  (Handle, id_getModifiers);
			}
		}

		static Delegate cb_getName;
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null) {
				cb_getName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetName);
			}
			return cb_getName;
		}

		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}

		IntPtr id_getName;
		public string Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
				// Each string accessor follows the same pattern: cached ID, object call, then
				// conversion with the local reference transferred.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_toLongString;
		static Delegate GetToLongStringHandler ()
		{
			if (cb_toLongString == null) {
				cb_toLongString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToLongString);
			}
			return cb_toLongString;
		}

		static IntPtr n_ToLongString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed ToLongString result is copied into a new Java string for the caller.
			return JNIEnv.NewString (__this.ToLongString ());
		}

		IntPtr id_toLongString;
		public string ToLongString ()
		{
			// The lookup uses the exact JNI signature, a no-argument method returning
			// java.lang.String.
			if (id_toLongString == IntPtr.Zero)
				id_toLongString = JNIEnv.GetMethodID (class_ref, "toLongString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toLongString), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_toShortString;
		static Delegate GetToShortStringHandler ()
		{
			if (cb_toShortString == null) {
				cb_toShortString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToShortString);
			}
			return cb_toShortString;
		}

		static IntPtr n_ToShortString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Mirrors n_ToLongString, calling the managed ToShortString on the borrowed peer.
			return JNIEnv.NewString (__this.ToShortString ());
		}

		IntPtr id_toShortString;
		public string ToShortString ()
		{
			if (id_toShortString == IntPtr.Zero)
				id_toShortString = JNIEnv.GetMethodID (class_ref, "toShortString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toShortString), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_toString;
		static Delegate GetToStringHandler ()
		{
			if (cb_toString == null) {
				cb_toString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ToString);
			}
			return cb_toString;
		}

		static IntPtr n_ToString (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the peer's ToString through the IMemberSignature reference, so the interface
			// member is the one invoked.
			return JNIEnv.NewString (__this.ToString ());
		}

		IntPtr id_toString;
		public string ToString ()
		{
			// Looked up by the Java name toString on the instance's runtime class, so whatever
			// override that class has is what runs.
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

	}

}
