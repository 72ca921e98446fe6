/*
 * Exposes the Java class com.googlecode.mp4parser.boxes.piff.TfrfBox and its nested Entry class to
 * C# through JNI. Reading ContentSize, Entries, FragmentCount, or an Entry's FragmentAbsoluteTime
 * and FragmentAbsoluteDuration resolves a Java method ID once, caches it in a static field, and
 * calls the Java getter on the wrapped object. Each getter first checks whether the object is
 * exactly the bound type or a managed subclass, so that a subclass override and the Java base
 * method do not call each other in a loop. The static handler methods give Java delegates into
 * managed overrides of these getters and of _parseDetails and GetContent.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Googlecode.Mp4parser.Boxes.Piff
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/TfrfBox", DoNotGenerateAcw=true)]
	public partial class TfrfBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Looks up the Java class by name, letting the lookup keep the handle in
		/// java_class_handle; the cached method IDs below are resolved against it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/piff/TfrfBox", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes over that
		/// reference.
		/// </summary>
		protected TfrfBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Size of the box content as Java computes it, returned as a long per the ()J signature.
		/// </summary>
		protected override unsafe long ContentSize {
			[global::Android.Runtime.Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				if (id_getContentSize == IntPtr.Zero)
					id_getContentSize = JNIEnv.GetMethodID (class_ref, "getContentSize", "()J");
				try {
					// If GetType() is exactly TfrfBox, a virtual call is made. For a managed
					// subclass, such as MyBox : TfrfBox, GetType() is MyBox, so the nonvirtual
					// call runs TfrfBox's own Java getContentSize. A virtual call made from
					// base.ContentSize inside MyBox's override would otherwise go back through
					// Java into that same override.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getContentSize);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getContentSize", "()J"));
				} finally {
				}
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TfrfBox); }
		}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/constructor[@name='TfrfBox' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TfrfBox () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this managed object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java instance of the Java class registered for its own
				// type, which lets Java calls reach its overrides.
				if (GetType () != typeof (TfrfBox)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// An exact TfrfBox uses the Java no-argument <init>, whose method ID is looked up
				// once and cached in id_ctor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static Delegate cb_getContentSize;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once and reuses it; Java's getContentSize is routed through it to
		/// n_GetContentSize when a managed subclass overrides ContentSize.
		/// </summary>
		static Delegate GetGetContentSizeHandler ()
		{
			if (cb_getContentSize == null)
				cb_getContentSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetContentSize);
			return cb_getContentSize;
		}

		/// <summary>
		/// Wraps the Java this without taking over its reference and returns the managed override's
		/// value unchanged as a JNI long.
		/// </summary>
		static long n_GetContentSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ContentSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getContentSize; it is shared by the ContentSize getter and is zero until
		/// first use.
		/// </summary>
		static IntPtr id_getContentSize;

		static IntPtr id_getEntries;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/method[@name='getEntries' and count(parameter)=0]"
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry> Entries {
			[Register ("getEntries", "()Ljava/util/List;", "GetGetEntriesHandler")]
			get {
				if (id_getEntries == IntPtr.Zero)
					id_getEntries = JNIEnv.GetMethodID (class_ref, "getEntries", "()Ljava/util/List;");
				try {
					// The Java java.util.List returned by getEntries is wrapped as a list of
					// Entry. The wrapper takes over the local reference, and the same threshold
					// check as ContentSize picks between the virtual and nonvirtual call.
					if (GetType () == ThresholdType)
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getEntries), JniHandleOwnership.TransferLocalRef);
					else
						return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEntries", "()Ljava/util/List;")), JniHandleOwnership.TransferLocalRef);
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
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the list returned by the override into a local JNI reference for Java.
			return global::Android.Runtime.JavaList<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry>.ToLocalJniHandle (__this.Entries);
		}
#pragma warning restore 0169

		static IntPtr id_getFragmentCount;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/method[@name='getFragmentCount' and count(parameter)=0]"
		public virtual unsafe long FragmentCount {
			[Register ("getFragmentCount", "()J", "GetGetFragmentCountHandler")]
			get {
				if (id_getFragmentCount == IntPtr.Zero)
					id_getFragmentCount = JNIEnv.GetMethodID (class_ref, "getFragmentCount", "()J");
				try {
					// Number of fragments as a long; the threshold check here works the same way
					// as in ContentSize.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getFragmentCount);
					else
						return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentCount", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getFragmentCount;
#pragma warning disable 0169
		static Delegate GetGetFragmentCountHandler ()
		{
			if (cb_getFragmentCount == null)
				cb_getFragmentCount = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFragmentCount);
			return cb_getFragmentCount;
		}

		static long n_GetFragmentCount (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FragmentCount;
		}
#pragma warning restore 0169

		static IntPtr id__parseDetails_Ljava_nio_ByteBuffer_;

		static Delegate cb__parseDetails_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate that Java uses to reach a managed override of _parseDetails. It is built on
		/// first request and then reused.
		/// </summary>
		static Delegate Get_parseDetails_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb__parseDetails_Ljava_nio_ByteBuffer_ == null)
				cb__parseDetails_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n__parseDetails_Ljava_nio_ByteBuffer_);
			return cb__parseDetails_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Forwards the Java buffer to the managed _parseDetails without taking over either JNI
		/// reference, since both stay owned by the Java caller.
		/// </summary>
		static void n__parseDetails_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this._parseDetails (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getContent_Ljava_nio_ByteBuffer_;

		static Delegate cb_getContent_Ljava_nio_ByteBuffer_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate that Java uses to reach a managed override of GetContent, built once and
		/// reused.
		/// </summary>
		static Delegate GetGetContent_Ljava_nio_ByteBuffer_Handler ()
		{
			if (cb_getContent_Ljava_nio_ByteBuffer_ == null)
				cb_getContent_Ljava_nio_ByteBuffer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_GetContent_Ljava_nio_ByteBuffer_);
			return cb_getContent_Ljava_nio_ByteBuffer_;
		}

		/// <summary>
		/// Wraps the Java object and buffer with DoNotTransfer and passes the buffer to the managed
		/// GetContent.
		/// </summary>
		static void n_GetContent_Ljava_nio_ByteBuffer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.GetContent (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/class[@name='Entry']"
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/piff/TfrfBox$Entry", DoNotGenerateAcw=true)]
		public class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Caches the handle of the nested Java class; TfrfBox$Entry is the JNI name of Entry
			/// nested inside TfrfBox.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/googlecode/mp4parser/boxes/piff/TfrfBox$Entry", ref java_class_handle);
				}
			}

			/// <summary>
			/// Entry has only this wrapping constructor, so its objects reach C# as wrappers of
			/// existing Java instances, such as the items of TfrfBox.Entries.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TfrfBox.Entry); }
			}

			static IntPtr id_ctor_Lcom_googlecode_mp4parser_boxes_piff_TfrfBox_;

			static IntPtr id_getFragmentAbsoluteDuration;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/class[@name='Entry']/method[@name='getFragmentAbsoluteDuration' and count(parameter)=0]"
			public virtual unsafe long FragmentAbsoluteDuration {
				// Returns the Java entry's absolute duration as a long, using the same exact-type
				// versus subclass dispatch as the TfrfBox getters.
				[Register ("getFragmentAbsoluteDuration", "()J", "GetGetFragmentAbsoluteDurationHandler")]
				get {
					if (id_getFragmentAbsoluteDuration == IntPtr.Zero)
						id_getFragmentAbsoluteDuration = JNIEnv.GetMethodID (class_ref, "getFragmentAbsoluteDuration", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod (Handle, id_getFragmentAbsoluteDuration);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentAbsoluteDuration", "()J"));
					} finally {
					}
				}
			}

			static Delegate cb_getFragmentAbsoluteDuration;
#pragma warning disable 0169
			/// <summary>
			/// Builds once, then reuses, the delegate that Java's getFragmentAbsoluteDuration uses
			/// to reach a managed override.
			/// </summary>
			static Delegate GetGetFragmentAbsoluteDurationHandler ()
			{
				if (cb_getFragmentAbsoluteDuration == null)
					cb_getFragmentAbsoluteDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFragmentAbsoluteDuration);
				return cb_getFragmentAbsoluteDuration;
			}

			static long n_GetFragmentAbsoluteDuration (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.FragmentAbsoluteDuration;
			}
#pragma warning restore 0169

			static IntPtr id_getFragmentAbsoluteTime;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.googlecode.mp4parser.boxes.piff']/class[@name='TfrfBox']/class[@name='Entry']/method[@name='getFragmentAbsoluteTime' and count(parameter)=0]"
			public virtual unsafe long FragmentAbsoluteTime {
				// Returns the Java entry's absolute time as a long. A managed subclass takes the
				// nonvirtual branch so that its override's base call does not loop.
				[Register ("getFragmentAbsoluteTime", "()J", "GetGetFragmentAbsoluteTimeHandler")]
				get {
					if (id_getFragmentAbsoluteTime == IntPtr.Zero)
						id_getFragmentAbsoluteTime = JNIEnv.GetMethodID (class_ref, "getFragmentAbsoluteTime", "()J");
					try {
						if (GetType () == ThresholdType)
							return JNIEnv.CallLongMethod (Handle, id_getFragmentAbsoluteTime);
						else
							return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFragmentAbsoluteTime", "()J"));
					} finally {
					}
				}
			}

			static Delegate cb_getFragmentAbsoluteTime;
#pragma warning disable 0169
			static Delegate GetGetFragmentAbsoluteTimeHandler ()
			{
				if (cb_getFragmentAbsoluteTime == null)
					cb_getFragmentAbsoluteTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetFragmentAbsoluteTime);
				return cb_getFragmentAbsoluteTime;
			}

			/// <summary>
			/// Wraps the Java entry without owning its reference and returns the managed override's
			/// FragmentAbsoluteTime to Java.
			/// </summary>
			static long n_GetFragmentAbsoluteTime (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry __this = global::Java.Lang.Object.GetObject<global::Com.Googlecode.Mp4parser.Boxes.Piff.TfrfBox.Entry> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.FragmentAbsoluteTime;
			}
#pragma warning restore 0169
		}
	}
}
