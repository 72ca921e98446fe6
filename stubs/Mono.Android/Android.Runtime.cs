// Stand-in for Mono.Android's Android.Runtime (JNIEnv, JValue, Register, the Java collection wrappers).
// No JVM exists here: every JNI call does nothing and returns an empty handle or the default value.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
		DoNotRegister = 16,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
			Name = name;
		}

		public RegisterAttribute(string name, string signature, string connector)
			: this(name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue, AllowMultiple = true)]
	public sealed class AnnotationAttribute : Attribute
	{
		public AnnotationAttribute(string javaAnnotation)
		{
			JavaAnnotation = javaAnnotation;
		}

		public string JavaAnnotation { get; }
	}

	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute
	{
	}

	public struct JValue
	{
		readonly long value;

		public JValue(bool value) { this.value = value ? 1 : 0; }
		public JValue(sbyte value) { this.value = value; }
		public JValue(char value) { this.value = value; }
		public JValue(short value) { this.value = value; }
		public JValue(int value) { this.value = value; }
		public JValue(long value) { this.value = value; }
		public JValue(float value) { this.value = BitConverter.SingleToInt32Bits(value); }
		public JValue(double value) { this.value = BitConverter.DoubleToInt64Bits(value); }
		public JValue(IntPtr value) { this.value = (long)value; }
		public JValue(IJavaObject value) { this.value = value == null ? 0 : (long)value.Handle; }
		// A string has no Java handle here: with no JVM it travels as a null reference.
		public JValue(string value) { this.value = 0; }

		public static readonly JValue Zero = new JValue(0);
	}


	public static class JNINativeWrapper
	{
		// Without a JVM nothing calls back through the delegate, so it is handed on as it is.
		public static Delegate CreateDelegate(Delegate dlg)
		{
			return dlg;
		}
	}

	/// <summary>The JNI entry points. With no JVM, lookups give empty handles and calls give defaults.</summary>
	public static unsafe class JNIEnv
	{
		public static IntPtr FindClass(string classname) => IntPtr.Zero;
		/// <summary>
		/// This returns whatever the cache already holds and never fills it, whereas the library
		/// looks the class up and stores its handle in the cache when the cache is empty.
		/// </summary>
		public static IntPtr FindClass(string className, ref IntPtr cachedJniClassHandle) => cachedJniClassHandle;
		public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => IntPtr.Zero;
		public static IntPtr GetObjectClass(IntPtr jobject) => IntPtr.Zero;
		public static string GetClassNameFromInstance(IntPtr jobject) => null;
		// JNI counts a null reference as an instance of every class.
		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => obj == IntPtr.Zero;
		/// <summary>
		/// These return the handle they are given rather than a new reference, and the two delete
		/// calls release nothing.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr jobject) => jobject;
		public static IntPtr NewLocalRef(IntPtr jobject) => jobject;
		public static void DeleteGlobalRef(IntPtr jobject) { }
		public static void DeleteLocalRef(IntPtr jobject) { }

		/// <summary>
		/// This gives an empty handle for every string, whereas the library makes a Java string and
		/// gives an empty handle only for null.
		/// </summary>
		public static IntPtr NewString(string text) => IntPtr.Zero;
		public static string GetString(IntPtr value, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;

		public static IntPtr NewArray<T>(T[] array) => IntPtr.Zero;
		public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => null;
		public static T[] GetArray<T>(IntPtr array_ptr) => null;
		/// <summary>
		/// Neither overload copies any element in either direction, so the destination array keeps
		/// its earlier contents; the library copies between the Java and .NET arrays.
		/// </summary>
		public static void CopyArray<T>(IntPtr src, T[] dest) { }
		public static void CopyArray<T>(T[] src, IntPtr dest) { }

		/// <summary>
		/// Every overload gives an empty handle and the Finish calls do nothing, so a bound
		/// constructor built on them leaves the new peer with Handle equal to IntPtr.Zero; the
		/// library creates the Java instance and returns a reference to it.
		/// </summary>
		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance(string jniClassName, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCreateInstance(IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) => IntPtr.Zero;
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance(IntPtr instance, IntPtr jniClass, IntPtr constructorId, JValue* constructorParameters) { }
		// Older binding form of StartCreateInstance/FinishCreateInstance for a managed subclass.
		public static IntPtr StartCtor(IJavaObject instance, string jniCtorSignature, JValue* constructorParameters) => IntPtr.Zero;
		public static IntPtr StartCtor(IJavaObject instance, string jniCtorSignature, params JValue[] constructorParameters) => IntPtr.Zero;
		public static void FinishCtor() { }
		public static IntPtr NewObject(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr NewObject(IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;

		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod) => false;
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => false;
		public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => false;
		public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static sbyte CallByteMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static short CallShortMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static short CallShortMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static short CallShortMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static long CallLongMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static float CallFloatMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod) => 0;
		public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallDoubleMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => 0;
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod) { }
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) { }
		public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) { }

		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => false;
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => false;
		public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => false;
		public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static sbyte CallNonvirtualByteMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static short CallNonvirtualShortMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static short CallNonvirtualShortMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static short CallNonvirtualShortMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static long CallNonvirtualLongMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static float CallNonvirtualFloatMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) => 0;
		public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static double CallNonvirtualDoubleMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod) { }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
		public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { }

		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => IntPtr.Zero;
		public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => IntPtr.Zero;
		public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod) => 0;
		public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static int CallStaticIntMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod) => 0;
		public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => 0;
		public static long CallStaticLongMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => 0;
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod) { }
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) { }
		public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) { }

		public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => IntPtr.Zero;
		public static bool GetBooleanField(IntPtr jobject, IntPtr jfieldID) => false;
		public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => 0;
		public static long GetLongField(IntPtr jobject, IntPtr jfieldID) => 0;
		public static float GetFloatField(IntPtr jobject, IntPtr jfieldID) => 0;
		public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => IntPtr.Zero;
		public static int GetStaticIntField(IntPtr jclass, IntPtr jfieldID) => 0;
		public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, bool val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) { }
		public static void SetField(IntPtr jobject, IntPtr jfieldID, float val) { }
		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, IntPtr val) { }
		public static void SetStaticField(IntPtr jclass, IntPtr jfieldID, int val) { }
	}

	public class XAPeerMembers : JniPeerMembers
	{
		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
			: base(jniPeerTypeName, managedPeerType)
		{
		}

		public XAPeerMembers(string jniPeerTypeName, Type managedPeerType, bool isInterface)
			: base(jniPeerTypeName, managedPeerType, isInterface)
		{
		}
	}

	// The Java collection wrappers. A null handle is no collection; no other handle exists here.
	[Register("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList : Java.Lang.Object
	{
		public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		/// <summary>
		/// This gives an empty handle even for a non-null list, which the library would copy into a
		/// new java.util.ArrayList; the set, map and array forms below do the same.
		/// </summary>
		public static IntPtr ToLocalJniHandle(IList items) => IntPtr.Zero;
	}

	[Register("java/util/ArrayList", DoNotGenerateAcw = true)]
	public partial class JavaList<T> : JavaList
	{
		public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IList<T> items) => IntPtr.Zero;
	}

	[Register("java/util/HashSet", DoNotGenerateAcw = true)]
	public partial class JavaSet : Java.Lang.Object
	{
		public static ICollection FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(ICollection items) => IntPtr.Zero;
	}

	[Register("java/util/HashSet", DoNotGenerateAcw = true)]
	public partial class JavaSet<T> : JavaSet
	{
		public static new ICollection<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(ICollection<T> items) => IntPtr.Zero;
	}

	[Register("java/util/HashMap", DoNotGenerateAcw = true)]
	public partial class JavaDictionary : Java.Lang.Object
	{
		public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IDictionary dictionary) => IntPtr.Zero;
	}

	[Register("java/util/HashMap", DoNotGenerateAcw = true)]
	public partial class JavaDictionary<K, V> : JavaDictionary
	{
		public static new IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary) => IntPtr.Zero;
	}

	// Hands a .NET stream to Java as a java.io.InputStream; without a JVM there is no Java stream to make.
	public partial class InputStreamAdapter : Java.IO.InputStream
	{
		protected InputStreamAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public static IntPtr ToLocalJniHandle(System.IO.Stream value) => IntPtr.Zero;

		/// <summary>
		/// This always reports end of stream (-1) without touching the wrapped .NET stream, whereas
		/// the library returns that stream's next byte.
		/// </summary>
		public override int Read() => -1;
	}

	public sealed partial class JavaArray<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) => null;
		public static IntPtr ToLocalJniHandle(IList<T> value) => IntPtr.Zero;
	}
}
