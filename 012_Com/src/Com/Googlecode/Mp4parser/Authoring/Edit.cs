/*
 * Reads four values of a Java edit object, two longs and two doubles, through managed properties,
 * and lets a managed subclass supply them to Java. Each getter caches its method ID on first use
 * and makes a virtual call for the exact type or a non-virtual call for a managed subclass. A Java
 * getter overridden by a managed subclass is reached through an n_ method; its handler creates the
 * delegate once and reuses it. Primitive results pass across JNI by value, so no references are
 * created or released.
 */
using System;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Authoring {
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/Edit", DoNotGenerateAcw=true)]
	public partial class Edit : global::Java.Lang.Object {

		/// <summary>
		/// Class handle filled the first time class_ref is read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/authoring/Edit", ref java_class_handle);
			}
		}

		/// <summary>
		/// Supplies the Java class used for non-virtual calls from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// GetType() is compared with this before every getter call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Edit); }
		}

		/// <summary>
		/// Wraps an existing Java Edit; transfer decides who owns the incoming reference.
		/// </summary>
		protected Edit (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_JJDD;

		// Java: public double getMediaRate()
		static Delegate cb_getMediaRate;
		static IntPtr id_getMediaRate;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of MediaRate; builds the delegate for n_GetMediaRate
		/// once.
		/// </summary>
		static Delegate GetGetMediaRateHandler ()
		{
			if (cb_getMediaRate == null)
				cb_getMediaRate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetMediaRate);
			return cb_getMediaRate;
		}

		/// <summary>
		/// Invoked from Java when getMediaRate is overridden in managed code; wraps the receiver
		/// without taking ownership and returns the double unchanged.
		/// </summary>
		static double n_GetMediaRate (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Edit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MediaRate;
		}
#pragma warning restore 0169

		// Java: public long getMediaTime()
		static Delegate cb_getMediaTime;
		static IntPtr id_getMediaTime;
#pragma warning disable 0169
		static Delegate GetGetMediaTimeHandler ()
		{
			if (cb_getMediaTime == null)
				cb_getMediaTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetMediaTime);
			return cb_getMediaTime;
		}

		/// <summary>
		/// Same bridge for getMediaTime; the long result needs no conversion.
		/// </summary>
		static long n_GetMediaTime (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Edit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MediaTime;
		}
#pragma warning restore 0169

		// Java: public double getSegmentDuration()
		static Delegate cb_getSegmentDuration;
		static IntPtr id_getSegmentDuration;
#pragma warning disable 0169
		static Delegate GetGetSegmentDurationHandler ()
		{
			if (cb_getSegmentDuration == null)
				cb_getSegmentDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetSegmentDuration);
			return cb_getSegmentDuration;
		}

		/// <summary>
		/// Same bridge for getSegmentDuration, returning a double.
		/// </summary>
		static double n_GetSegmentDuration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Edit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SegmentDuration;
		}
#pragma warning restore 0169

		// Java: public long getTimeScale()
		static Delegate cb_getTimeScale;
		static IntPtr id_getTimeScale;
#pragma warning disable 0169
		static Delegate GetGetTimeScaleHandler ()
		{
			if (cb_getTimeScale == null)
				cb_getTimeScale = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetTimeScale);
			return cb_getTimeScale;
		}

		/// <summary>
		/// Same bridge for getTimeScale, returning a long.
		/// </summary>
		static long n_GetTimeScale (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Authoring.Edit> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimeScale;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Edit']/method[@name='getMediaRate' and count(parameter)=0]"
		public virtual unsafe double MediaRate {
			[Register ("getMediaRate", "()D", "GetGetMediaRateHandler")]
			get {
				// getMediaRate's ID is looked up once; later reads reuse it.
				if (id_getMediaRate == IntPtr.Zero)
					id_getMediaRate = JNIEnv.GetMethodID (class_ref, "getMediaRate", "()D");
				try {
					// Example: in a managed class derived from Edit, GetType() is that class
					// rather than Edit. CallNonvirtualDoubleMethod therefore runs Edit's Java
					// getMediaRate, so a base call from an override does not loop back into
					// itself. That branch looks up the method ID at every call.
					if (GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod  (Handle, id_getMediaRate);
					else
						return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaRate", "()D"));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Edit']/method[@name='getMediaTime' and count(parameter)=0]"
		public virtual unsafe long MediaTime {
			[Register ("getMediaTime", "()J", "GetGetMediaTimeHandler")]
			get {
				// MediaTime, SegmentDuration and TimeScale repeat this pattern, using the long or
				// double call that matches each getter's JNI signature (J for long, D for double).
				if (id_getMediaTime == IntPtr.Zero)
					id_getMediaTime = JNIEnv.GetMethodID (class_ref, "getMediaTime", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getMediaTime);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMediaTime", "()J"));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Edit']/method[@name='getSegmentDuration' and count(parameter)=0]"
		public virtual unsafe double SegmentDuration {
			[Register ("getSegmentDuration", "()D", "GetGetSegmentDurationHandler")]
			get {
				if (id_getSegmentDuration == IntPtr.Zero)
					id_getSegmentDuration = JNIEnv.GetMethodID (class_ref, "getSegmentDuration", "()D");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallDoubleMethod  (Handle, id_getSegmentDuration);
					else
						return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSegmentDuration", "()D"));
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.authoring']/class[@name='Edit']/method[@name='getTimeScale' and count(parameter)=0]"
		public virtual unsafe long TimeScale {
			[Register ("getTimeScale", "()J", "GetGetTimeScaleHandler")]
			get {
				if (id_getTimeScale == IntPtr.Zero)
					id_getTimeScale = JNIEnv.GetMethodID (class_ref, "getTimeScale", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod  (Handle, id_getTimeScale);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeScale", "()J"));
				} finally {
				}
			}
		}

	}
}
