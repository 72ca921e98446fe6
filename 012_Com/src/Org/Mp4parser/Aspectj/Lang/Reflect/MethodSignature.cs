using System;
using Android.Runtime;

namespace Org.Mp4parser.Aspectj.Lang.Reflect {
	// Second copy of the IMethodSignature interface: the public one in IMethodSignature.cs is built; the invoker below is built from here.
#if DUPLICATE_COPY
	// Metadata.xml XPath interface reference: path="/api/package[@name='org.mp4parser.aspectj.lang.reflect']/interface[@name='MethodSignature']"
	[Register ("org/mp4parser/aspectj/lang/reflect/MethodSignature", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignatureInvoker")]
	internal partial interface IMethodSignature : global::Java.Lang.IObject, global::Org.Mp4parser.Aspectj.Lang.Reflect.ICodeSignature, global::Org.Mp4parser.Aspectj.Lang.Reflect.IMemberSignature {
		/// <summary>
		/// Registered through IsoParser's IMethodSignatureInvoker.GetGetMethodHandler; the type,
		/// assembly and handler names in the attribute must stay in step with that class.
		/// </summary>
		global::Java.Lang.Reflect.Method Method {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.mp4parser.aspectj.lang.reflect']/interface[@name='MethodSignature']/method[@name='getMethod' and count(parameter)=0]"
			[Register ("getMethod", "()Ljava/lang/reflect/Method;", "GetGetMethodHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignatureInvoker, IsoParser")]
			get;
		}
		/// <summary>
		/// Same registration rule as Method: the handler name and assembly in the attribute must
		/// match the invoker.
		/// </summary>
		global::Java.Lang.Class ReturnType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.mp4parser.aspectj.lang.reflect']/interface[@name='MethodSignature']/method[@name='getReturnType' and count(parameter)=0]"
			[Register ("getReturnType", "()Ljava/lang/Class;", "GetGetReturnTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignatureInvoker, IsoParser")]
			get;
		}
	}
#endif

	[Register ("org/mp4parser/aspectj/lang/reflect/MethodSignature", DoNotGenerateAcw=true)]
	internal class IMethodSignatureInvoker : global::Java.Lang.Object, IMethodSignature {
		/// <summary>
		/// Resolved once per type; it serves only the instance-of check in Validate, not method
		/// lookup.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("org/mp4parser/aspectj/lang/reflect/MethodSignature");
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMethodSignatureInvoker); }
		}

		IntPtr class_ref;

		public IMethodSignatureInvoker (IntPtr handle, JniHandleOwnership transfer) : 
				base (Validate (handle), transfer)
		{
			// Validate has already confirmed the handle is a MethodSignature, so this is that
			// instance's concrete runtime class; all method IDs below are resolved against it.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// A global reference survives past the current native frame; the local one from
			// GetObjectClass would not.
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			// Only the global reference is kept; the local one is freed at once so repeated
			// construction does not fill the local reference table.
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		public static new IMethodSignature GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// A handle of any other Java type fails here with InvalidCastException naming both
			// types, before the base class takes ownership of it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
				            JNIEnv.GetClassNameFromInstance (handle), "org.mp4parser.aspectj.lang.reflect.MethodSignature"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Guarded and then zeroed so a second Dispose call does not delete the same global
			// reference again.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// The base class releases the instance handle after the class reference is gone.
			base.Dispose (disposing);
		}

		static Delegate cb_getMethod;
		static Delegate GetGetMethodHandler ()
		{
			// Lazily created and then reused; the string in the Register attribute on the
			// interface names this handler method, so renaming it breaks native binding.
			if (cb_getMethod == null) {
				cb_getMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMethod);
			}
			return cb_getMethod;
		}

		static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this; the managed peer only borrows it
			// for this call.
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returned as a fresh local reference that the calling Java frame takes over.
			return JNIEnv.ToLocalJniHandle (__this.Method);
		}

		IntPtr id_getMethod;
		public Java.Lang.Reflect.Method Method {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.mp4parser.aspectj.lang.reflect']/interface[@name='MethodSignature']/method[@name='getMethod' and count(parameter)=0]"
			get {
				// The method ID is cached per instance after the first lookup; the signature
				// string must match the Java declaration exactly or GetMethodID finds nothing.
				if (id_getMethod == IntPtr.Zero)
					id_getMethod = JNIEnv.GetMethodID (class_ref, "getMethod", "()Ljava/lang/reflect/Method;");
				// TransferLocalRef lets the wrapper take and later release the local reference
				// returned by the call.
				return global::Java.Lang.Object.GetObject<Java.Lang.Reflect.Method> (JNIEnv.CallObjectMethod  (Handle, id_getMethod), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getReturnType;
		static Delegate GetGetReturnTypeHandler ()
		{
			if (cb_getReturnType == null) {
				cb_getReturnType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReturnType);
			}
			return cb_getReturnType;
		}

		static IntPtr n_GetReturnType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ReturnType);
		}

		IntPtr id_getReturnType;
		public Java.Lang.Class ReturnType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.mp4parser.aspectj.lang.reflect']/interface[@name='MethodSignature']/method[@name='getReturnType' and count(parameter)=0]"
			get {
				if (id_getReturnType == IntPtr.Zero)
					id_getReturnType = JNIEnv.GetMethodID (class_ref, "getReturnType", "()Ljava/lang/Class;");
				return global::Java.Lang.Object.GetObject<Java.Lang.Class> (JNIEnv.CallObjectMethod  (Handle, id_getReturnType), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getExceptionTypes;
		static Delegate GetGetExceptionTypesHandler ()
		{
			if (cb_getExceptionTypes == null) {
				cb_getExceptionTypes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetExceptionTypes);
			}
			return cb_getExceptionTypes;
		}

		static IntPtr n_GetExceptionTypes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed Class array is copied into a new Java array so the Java caller gets a
			// real Class[].
			return JNIEnv.NewArray<Java.Lang.Class>(__this.GetExceptionTypes ());
		}

		IntPtr id_getExceptionTypes;
		/// <summary>
		/// The Java array is converted to a managed Class array; its element order is the order
		/// Java returns.
		/// </summary>
		public Java.Lang.Class[] GetExceptionTypes ()
		{
			if (id_getExceptionTypes == IntPtr.Zero)
				id_getExceptionTypes = JNIEnv.GetMethodID (class_ref, "getExceptionTypes", "()[Ljava/lang/Class;");
			// The cast relies on GetArray building a Java.Lang.Class array because
			// typeof(Java.Lang.Class) is passed as the element type.
			return (Java.Lang.Class[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getExceptionTypes), JniHandleOwnership.TransferLocalRef, typeof (Java.Lang.Class));
		}

		static Delegate cb_getParameterNames;
		static Delegate GetGetParameterNamesHandler ()
		{
			if (cb_getParameterNames == null) {
				cb_getParameterNames = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParameterNames);
			}
			return cb_getParameterNames;
		}

		static IntPtr n_GetParameterNames (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Names are returned to Java as a new String array, using the non-generic NewArray
			// overload for strings.
			return JNIEnv.NewArray (__this.GetParameterNames ());
		}

		IntPtr id_getParameterNames;
		public string[] GetParameterNames ()
		{
			if (id_getParameterNames == IntPtr.Zero)
				id_getParameterNames = JNIEnv.GetMethodID (class_ref, "getParameterNames", "()[Ljava/lang/String;");
			// The Java String array becomes a managed string array; GetArray owns and releases the
			// local reference.
			return (string[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getParameterNames), JniHandleOwnership.TransferLocalRef, typeof (string));
		}

		static Delegate cb_getParameterTypes;
		static Delegate GetGetParameterTypesHandler ()
		{
			if (cb_getParameterTypes == null) {
				cb_getParameterTypes = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetParameterTypes);
			}
			return cb_getParameterTypes;
		}

		static IntPtr n_GetParameterTypes (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray<Java.Lang.Class>(__this.GetParameterTypes ());
		}

		IntPtr id_getParameterTypes;
		/// <summary>
		/// Parameter types are given in declaration order, and they correspond by position to
		/// GetParameterNames.
		/// </summary>
		public Java.Lang.Class[] GetParameterTypes ()
		{
			if (id_getParameterTypes == IntPtr.Zero)
				id_getParameterTypes = JNIEnv.GetMethodID (class_ref, "getParameterTypes", "()[Ljava/lang/Class;");
			// As with exception types, the element type passed here decides what kind of array
			// comes back, and so whether the cast succeeds.
			return (Java.Lang.Class[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod  (Handle, id_getParameterTypes), JniHandleOwnership.TransferLocalRef, typeof (Java.Lang.Class));
		}

		static Delegate cb_getDeclaringType;
		static Delegate GetGetDeclaringTypeHandler ()
		{
			if (cb_getDeclaringType == null) {
				cb_getDeclaringType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeclaringType);
			}
			return cb_getDeclaringType;
		}

		static IntPtr n_GetDeclaringType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.DeclaringType);
		}

		IntPtr id_getDeclaringType;
		public Java.Lang.Class DeclaringType {
			get {
				if (id_getDeclaringType == IntPtr.Zero)
					id_getDeclaringType = JNIEnv.GetMethodID (class_ref, "getDeclaringType", "()Ljava/lang/Class;");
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
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.DeclaringTypeName);
		}

		IntPtr id_getDeclaringTypeName;
		public string DeclaringTypeName {
			get {
				if (id_getDeclaringTypeName == IntPtr.Zero)
					id_getDeclaringTypeName = JNIEnv.GetMethodID (class_ref, "getDeclaringTypeName", "()Ljava/lang/String;");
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

		/// <summary>
		/// The modifier bits are passed back to Java as a plain int, exactly as the managed member
		/// returns them.
		/// </summary>
		static int n_GetModifiers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Modifiers;
		}

		IntPtr id_getModifiers;
		/// <summary>
		/// Returns the raw Java modifier bit set; nothing here interprets individual flags.
		/// </summary>
		public int Modifiers {
			get {
				if (id_getModifiers == IntPtr.Zero)
					id_getModifiers = JNIEnv.GetMethodID (class_ref, "getModifiers", "()I");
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
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Name);
		}

		IntPtr id_getName;
		public string Name {
			get {
				if (id_getName == IntPtr.Zero)
					id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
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
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ToLongString ());
		}

		IntPtr id_toLongString;
		public string ToLongString ()
		{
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
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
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
			global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature __this = global::Java.Lang.Object.GetObject<global::Org.Mp4parser.Aspectj.Lang.Reflect.IMethodSignature> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ToString ());
		}

		IntPtr id_toString;
		public string ToString ()
		{
			// The ID is looked up by name and signature on this instance's runtime class and
			// cached in the field on first call.
			if (id_toString == IntPtr.Zero)
				id_toString = JNIEnv.GetMethodID (class_ref, "toString", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_toString), JniHandleOwnership.TransferLocalRef);
		}

	}

}
