/*
 * Binds the Java Math helper class, with its greatest common divisor and least common multiple
 * functions for int, long and long-array inputs. Each static method looks up its Java method ID on
 * the first call and stores it in a per-overload static field. It then forwards the arguments with
 * a static JNI call, so the computation itself happens in Java. The instance constructor follows
 * the same creation path as the other peers: reuse an existing handle, create from a managed
 * subclass's Java type, or call the Java no-argument constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Util {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/util/Math", DoNotGenerateAcw=true)]
	public class Math : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/util/Math", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Math); }
		}

		protected Math (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/constructor[@name='Math' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public Math () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of its own Java type, so creation goes
				// by runtime type. Otherwise the ID of the Java Math constructor is cached and
				// used.
				if (GetType () != typeof (Math)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_gcd_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='gcd' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		public static int Gcd (int p0, int p1)
		{
			if (id_gcd_II == IntPtr.Zero)
				id_gcd_II = JNIEnv.GetStaticMethodID (class_ref, "gcd", "(II)I");
			unchecked {
				// The int result from Java is returned as it is, with no managed arithmetic
				// applied.
				return JNIEnv.CallStaticIntMethod  (class_ref, id_gcd_II, new JValue (p0), new JValue (p1));
			}
		}

		static IntPtr id_gcd_JJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='gcd' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		public static long Gcd (long p0, long p1)
		{
			// (JJ)J selects the long overload of the Java gcd.
			if (id_gcd_JJ == IntPtr.Zero)
				id_gcd_JJ = JNIEnv.GetStaticMethodID (class_ref, "gcd", "(JJ)J");
			unchecked {
				return JNIEnv.CallStaticLongMethod  (class_ref, id_gcd_JJ, new JValue (p0), new JValue (p1));
			}
		}

		static IntPtr id_lcm_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='lcm' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		public static int Lcm (int p0, int p1)
		{
			// Same lookup-then-call pattern as Gcd, for the Java lcm taking two ints.
			if (id_lcm_II == IntPtr.Zero)
				id_lcm_II = JNIEnv.GetStaticMethodID (class_ref, "lcm", "(II)I");
			unchecked {
				return JNIEnv.CallStaticIntMethod  (class_ref, id_lcm_II, new JValue (p0), new JValue (p1));
			}
		}

		static IntPtr id_lcm_JJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='lcm' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='long']]"
		public static long Lcm (long p0, long p1)
		{
			if (id_lcm_JJ == IntPtr.Zero)
				id_lcm_JJ = JNIEnv.GetStaticMethodID (class_ref, "lcm", "(JJ)J");
			unchecked {
				return JNIEnv.CallStaticLongMethod  (class_ref, id_lcm_JJ, new JValue (p0), new JValue (p1));
			}
		}

		static IntPtr id_lcm_arrayJ;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.util']/class[@name='Math']/method[@name='lcm' and count(parameter)=1 and parameter[1][@type='long[]']]"
		public static unsafe long Lcm (params long[] p0)
		{
			if (id_lcm_arrayJ == IntPtr.Zero)
				id_lcm_arrayJ = JNIEnv.GetStaticMethodID (class_ref, "lcm", "([J)J");
			// The managed array is copied into a new Java long[] because JNI passes Java arrays.
			// For a call such as Lcm(4, 6, 10), params builds the three-element array that gets
			// copied.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_lcm_arrayJ, __args);
				return __ret;
			} finally {
				// After the call, the Java array is copied back into p0, so any change the Java
				// method made to its elements is visible to the caller; then the local reference
				// is freed. With a null p0 there is nothing to copy back.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

	}
}
