/*
 * Lets managed code drive the Java class com/mp4parser/streaming/SingleTrackFragmentedMp4Writer
 * through JNI, and lets Java reach managed overrides of its methods. Each outgoing call resolves
 * its JNI method ID on first use and keeps it in a static field shared by all instances. It then
 * calls virtually, or, when the instance is a managed subclass, nonvirtually on the Java class
 * with an ID looked up again. Incoming calls enter through static n_ methods, found via the
 * handler names in the Register attributes, which map JNI handles to managed objects and invoke
 * the virtual members. Write, Close and CreateFtyp are public, and the other Create methods are
 * protected hooks that return a box or receive a TrackFragmentBox.
 */
using System;
using Android.Runtime;

namespace Com.Mp4parser.Streaming {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']"
	[global::Android.Runtime.Register ("com/mp4parser/streaming/SingleTrackFragmentedMp4Writer", DoNotGenerateAcw=true)]
	public partial class SingleTrackFragmentedMp4Writer : global::Java.Lang.Object, global::Com.Mp4parser.Streaming.IStreamingMp4Writer, global::Java.IO.ICloseable {

		/// <summary>
		/// Cached JNI reference to the Java class. It is IntPtr.Zero until class_ref first resolves
		/// it, and after that every instance and every method-ID lookup in this class uses it.
		/// </summary>
		internal   static IntPtr java_class_handle;

		/// <summary>
		/// Builds a managed wrapper around a Java object that already exists, and runs no Java
		/// constructor. The transfer value tells the base class how to treat javaReference, for
		/// example whether to take ownership of a local reference or leave it with the caller.
		/// </summary>
		protected SingleTrackFragmentedMp4Writer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Lcom_mp4parser_streaming_StreamingTrack_Ljava_io_OutputStream_;

		/// <summary>
		/// Every method-ID lookup below resolves against this property. JNIEnv.FindClass receives
		/// java_class_handle by ref, so the first access fills the field and later accesses reuse
		/// it instead of searching for the class again.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mp4parser/streaming/SingleTrackFragmentedMp4Writer", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType. The wrappers compare GetType() with ThresholdType, and when
		/// the two differ they make nonvirtual calls against this class reference, so the Java
		/// implementation of this exact class runs.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns this exact type, not GetType(). An instance of a managed subclass therefore
		/// fails the equality test in each wrapper and takes the nonvirtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SingleTrackFragmentedMp4Writer); }
		}

		/// <summary>
		/// Delegate handed to the runtime when Java's close has to reach a managed override. It
		/// stays null until GetCloseHandler first runs and is then reused for every later request.
		/// </summary>
		static Delegate cb_close;
#pragma warning disable 0169
		/// <summary>
		/// Reached by the name given in Close's Register attribute. It builds the delegate over
		/// n_Close once through JNINativeWrapper.CreateDelegate and returns the cached one
		/// afterwards. The Action&lt;IntPtr, IntPtr&gt; shape matches the ()V descriptor: it takes
		/// the JNI environment and the receiver, with no arguments and no result.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Runs when Java calls close on an object backed by a managed instance. native__this is
		/// mapped to its managed wrapper with DoNotTransfer, because that reference belongs to the
		/// incoming JNI call. The virtual Close then runs, so a subclass override is the code that
		/// executes.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for close, looked up once and shared by all instances. IntPtr.Zero means it
		/// has not been resolved yet.
		/// </summary>
		static IntPtr id_close;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// The lookup is lazy, so the first Close on any instance pays for GetMethodID and
			// later calls reuse id_close. The "()V" descriptor must match the Java method exactly,
			// or the lookup fails.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {

				// When the object is exactly this type, a virtual JNI call lets Java pick the
				// implementation. A managed subclass has a Java peer whose close routes back into
				// the managed override. If that override calls base.Close, a virtual call would
				// land in the override again and recurse without end, so the nonvirtual call runs
				// this class's own Java close instead.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the createDinf callback. Unlike Close's delegate, this Func shape
		/// returns an IntPtr, which carries the resulting object reference back to Java.
		/// </summary>
		static Delegate cb_createDinf;
#pragma warning disable 0169
		static Delegate GetCreateDinfHandler ()
		{
			if (cb_createDinf == null)
				cb_createDinf = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateDinf);
			return cb_createDinf;
		}

		/// <summary>
		/// Java-side calls to createDinf on a managed subclass land here. The managed result is
		/// turned into a new local JNI reference with ToLocalJniHandle, because Java expects a
		/// jobject rather than a managed object.
		/// </summary>
		static IntPtr n_CreateDinf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateDinf ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached createDinf method ID, IntPtr.Zero until CreateDinf first runs on any instance.
		/// </summary>
		static IntPtr id_createDinf;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createDinf' and count(parameter)=0]"
		[Register ("createDinf", "()Lcom/coremedia/iso/boxes/DataInformationBox;", "GetCreateDinfHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.DataInformationBox CreateDinf ()
		{
			// The descriptor names DataInformationBox as the return type. That is why this wrapper
			// returns that concrete class instead of IBox like the other Create methods.
			if (id_createDinf == IntPtr.Zero)
				id_createDinf = JNIEnv.GetMethodID (class_ref, "createDinf", "()Lcom/coremedia/iso/boxes/DataInformationBox;");
			try {

				// CallObjectMethod returns a fresh local reference. TransferLocalRef hands
				// ownership of it to GetObject, so the returned wrapper owns that reference and
				// the caller has nothing to release. Both branches follow the same ownership rule.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (JNIEnv.CallObjectMethod  (Handle, id_createDinf), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createDinf", "()Lcom/coremedia/iso/boxes/DataInformationBox;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate cache for the createFtyp callback, written only by GetCreateFtypHandler and
		/// reused after its first creation.
		/// </summary>
		static Delegate cb_createFtyp;
#pragma warning disable 0169
		static Delegate GetCreateFtypHandler ()
		{
			if (cb_createFtyp == null)
				cb_createFtyp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateFtyp);
			return cb_createFtyp;
		}

		/// <summary>
		/// Converts the override's IBox result into a local JNI handle for the Java caller, the
		/// same way n_CreateDinf does.
		/// </summary>
		static IntPtr n_CreateFtyp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateFtyp ());
		}
#pragma warning restore 0169

		static IntPtr id_createFtyp;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createFtyp' and count(parameter)=0]"
		[Register ("createFtyp", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateFtypHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateFtyp ()
		{
			// CreateFtyp is the only Create method here that is public, so code outside a subclass
			// can call it. Its lookup and dispatch otherwise follow CreateDinf.
			if (id_createFtyp == IntPtr.Zero)
				id_createFtyp = JNIEnv.GetMethodID (class_ref, "createFtyp", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// The Java descriptor returns Box, and GetObject<IBox> wraps the reference as the
				// interface type. Callers therefore see IBox whichever concrete Java class comes
				// back.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createFtyp), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createFtyp", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createMdhd;
#pragma warning disable 0169
		static Delegate GetCreateMdhdHandler ()
		{
			if (cb_createMdhd == null)
				cb_createMdhd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMdhd);
			return cb_createMdhd;
		}

		/// <summary>
		/// Callback for createMdhd. Like the other zero-argument Create callbacks, it takes only
		/// the JNI environment and receiver and returns a local handle.
		/// </summary>
		static IntPtr n_CreateMdhd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMdhd ());
		}
#pragma warning restore 0169

		static IntPtr id_createMdhd;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createMdhd' and count(parameter)=0]"
		[Register ("createMdhd", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMdhdHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdhd ()
		{
			// Resolved against class_ref on the first call from any instance and reused by every
			// later one.
			if (id_createMdhd == IntPtr.Zero)
				id_createMdhd = JNIEnv.GetMethodID (class_ref, "createMdhd", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// The exact-type check selects virtual dispatch. Managed subclasses go through
				// CallNonvirtualObjectMethod on ThresholdClass, which keeps a base call from
				// re-entering their own override.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMdhd), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdhd", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createMdia;
#pragma warning disable 0169
		static Delegate GetCreateMdiaHandler ()
		{
			if (cb_createMdia == null)
				cb_createMdia = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMdia);
			return cb_createMdia;
		}

		/// <summary>
		/// The receiver is looked up, not created. GetObject with DoNotTransfer returns the managed
		/// peer for native__this and leaves the reference owned by the JNI frame.
		/// </summary>
		static IntPtr n_CreateMdia (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMdia ());
		}
#pragma warning restore 0169

		static IntPtr id_createMdia;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createMdia' and count(parameter)=0]"
		[Register ("createMdia", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMdiaHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdia ()
		{
			// The name and descriptor strings are matched together by GetMethodID, so renaming
			// either side alone breaks the lookup.
			if (id_createMdia == IntPtr.Zero)
				id_createMdia = JNIEnv.GetMethodID (class_ref, "createMdia", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMdia), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdia", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the createMdiaHdlr callback. Like every cb_ field here, it is
		/// written only by its own handler method.
		/// </summary>
		static Delegate cb_createMdiaHdlr;
#pragma warning disable 0169
		static Delegate GetCreateMdiaHdlrHandler ()
		{
			if (cb_createMdiaHdlr == null)
				cb_createMdiaHdlr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMdiaHdlr);
			return cb_createMdiaHdlr;
		}

		static IntPtr n_CreateMdiaHdlr (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMdiaHdlr ());
		}
#pragma warning restore 0169

		static IntPtr id_createMdiaHdlr;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createMdiaHdlr' and count(parameter)=0]"
		[Register ("createMdiaHdlr", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMdiaHdlrHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdiaHdlr ()
		{
			// The Java method name is createMdiaHdlr, and this string must match it and the
			// descriptor exactly.
			if (id_createMdiaHdlr == IntPtr.Zero)
				id_createMdiaHdlr = JNIEnv.GetMethodID (class_ref, "createMdiaHdlr", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMdiaHdlr), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdiaHdlr", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createMinf;
#pragma warning disable 0169
		static Delegate GetCreateMinfHandler ()
		{
			if (cb_createMinf == null)
				cb_createMinf = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMinf);
			return cb_createMinf;
		}

		/// <summary>
		/// Entry for Java calls to createMinf. The override's return value becomes a local
		/// reference that Java receives as the method's result.
		/// </summary>
		static IntPtr n_CreateMinf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMinf ());
		}
#pragma warning restore 0169

		static IntPtr id_createMinf;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createMinf' and count(parameter)=0]"
		[Register ("createMinf", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMinfHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMinf ()
		{
			if (id_createMinf == IntPtr.Zero)
				id_createMinf = JNIEnv.GetMethodID (class_ref, "createMinf", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// The nonvirtual branch looks up its method ID on every call instead of caching
				// it, so only the exact-type path benefits from id_createMinf.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMinf), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMinf", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createMoov;
#pragma warning disable 0169
		static Delegate GetCreateMoovHandler ()
		{
			if (cb_createMoov == null)
				cb_createMoov = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMoov);
			return cb_createMoov;
		}

		/// <summary>
		/// Routes Java's createMoov to the managed CreateMoov, so a subclass can supply its own
		/// box.
		/// </summary>
		static IntPtr n_CreateMoov (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMoov ());
		}
#pragma warning restore 0169

		static IntPtr id_createMoov;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createMoov' and count(parameter)=0]"
		[Register ("createMoov", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMoovHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMoov ()
		{
			// Lazy lookup; id_createMoov stays IntPtr.Zero until this line first runs.
			if (id_createMoov == IntPtr.Zero)
				id_createMoov = JNIEnv.GetMethodID (class_ref, "createMoov", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMoov), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMoov", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createMvex;
#pragma warning disable 0169
		static Delegate GetCreateMvexHandler ()
		{
			if (cb_createMvex == null)
				cb_createMvex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMvex);
			return cb_createMvex;
		}

		/// <summary>
		/// Maps native__this to its managed peer and returns the result of the virtual CreateMvex
		/// as a local handle.
		/// </summary>
		static IntPtr n_CreateMvex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMvex ());
		}
#pragma warning restore 0169

		static IntPtr id_createMvex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createMvex' and count(parameter)=0]"
		[Register ("createMvex", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMvexHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvex ()
		{
			if (id_createMvex == IntPtr.Zero)
				id_createMvex = JNIEnv.GetMethodID (class_ref, "createMvex", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// The exact type uses the cached ID. A managed subclass takes the nonvirtual call
				// so the Java class's own createMvex runs.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMvex), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMvex", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createMvhd;
#pragma warning disable 0169
		static Delegate GetCreateMvhdHandler ()
		{
			if (cb_createMvhd == null)
				cb_createMvhd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMvhd);
			return cb_createMvhd;
		}

		/// <summary>
		/// Callback for createMvhd, reached through the handler named in its Register attribute.
		/// </summary>
		static IntPtr n_CreateMvhd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateMvhd ());
		}
#pragma warning restore 0169

		static IntPtr id_createMvhd;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createMvhd' and count(parameter)=0]"
		[Register ("createMvhd", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMvhdHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvhd ()
		{
			if (id_createMvhd == IntPtr.Zero)
				id_createMvhd = JNIEnv.GetMethodID (class_ref, "createMvhd", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMvhd), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMvhd", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createStbl;
#pragma warning disable 0169
		static Delegate GetCreateStblHandler ()
		{
			if (cb_createStbl == null)
				cb_createStbl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateStbl);
			return cb_createStbl;
		}

		/// <summary>
		/// Java calls to createStbl on a managed subclass arrive here and are forwarded to the
		/// virtual CreateStbl.
		/// </summary>
		static IntPtr n_CreateStbl (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateStbl ());
		}
#pragma warning restore 0169

		static IntPtr id_createStbl;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createStbl' and count(parameter)=0]"
		[Register ("createStbl", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateStblHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateStbl ()
		{
			if (id_createStbl == IntPtr.Zero)
				id_createStbl = JNIEnv.GetMethodID (class_ref, "createStbl", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createStbl), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createStbl", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for createTfdt callbacks. Its Action&lt;IntPtr, IntPtr, IntPtr&gt; shape adds
		/// one parameter for the TrackFragmentBox argument and returns nothing, matching the
		/// (L...;)V descriptor.
		/// </summary>
		static Delegate cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
#pragma warning disable 0169
		static Delegate GetCreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Both the receiver and the TrackFragmentBox argument arrive as references owned by the
		/// JNI call. Each is therefore wrapped with DoNotTransfer before the managed CreateTfdt
		/// runs.
		/// </summary>
		static void n_CreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfdt (p0);
		}

		/// <summary>
		/// Unlike the zero-argument Create methods, this passes p0 to Java and returns no value.
		/// </summary>
		[Register ("createTfdt", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfdt (global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0)
		{
			// The ID field used here is declared after this method. Field order makes no
			// difference in C#, and the field is still shared by all instances.
			if (id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == IntPtr.Zero)
				id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNIEnv.GetMethodID (class_ref, "createTfdt", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V");
			try {
				// new JValue(p0) passes p0's JNI handle as the single jobject argument. Both the
				// virtual and the nonvirtual call receive the same argument.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTfdt", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for createTfdt, IntPtr.Zero until CreateTfdt first runs.
		/// </summary>
		static IntPtr id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;

		static Delegate cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
#pragma warning disable 0169
		static Delegate GetCreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Wraps the incoming receiver and TrackFragmentBox without taking ownership of either,
		/// then calls the virtual CreateTfhd.
		/// </summary>
		static void n_CreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfhd (p0);
		}

		[Register ("createTfhd", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfhd (global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0)
		{
			// Looked up once against class_ref with the one-argument void descriptor, then reused.
			if (id_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == IntPtr.Zero)
				id_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNIEnv.GetMethodID (class_ref, "createTfhd", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V");
			try {
				// Same split as CreateTfdt. The exact type dispatches virtually, and a managed
				// subclass calls the Java createTfhd nonvirtually to avoid re-entering its
				// override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTfhd", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached createTfhd method ID, shared across instances.
		/// </summary>
		static IntPtr id_createTfhd_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;

		static Delegate cb_createTrak;
#pragma warning disable 0169
		static Delegate GetCreateTrakHandler ()
		{
			if (cb_createTrak == null)
				cb_createTrak = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateTrak);
			return cb_createTrak;
		}

		/// <summary>
		/// Forwards Java's createTrak to the managed override and hands back a local reference to
		/// the resulting box.
		/// </summary>
		static IntPtr n_CreateTrak (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTrak ());
		}
#pragma warning restore 0169

		static IntPtr id_createTrak;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createTrak' and count(parameter)=0]"
		[Register ("createTrak", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateTrakHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrak ()
		{
			// Cached on first use, so later CreateTrak calls skip GetMethodID on the virtual path.
			if (id_createTrak == IntPtr.Zero)
				id_createTrak = JNIEnv.GetMethodID (class_ref, "createTrak", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTrak), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrak", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createTrex;
#pragma warning disable 0169
		static Delegate GetCreateTrexHandler ()
		{
			if (cb_createTrex == null)
				cb_createTrex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateTrex);
			return cb_createTrex;
		}

		/// <summary>
		/// Callback for createTrex; its result reaches Java as a new local reference.
		/// </summary>
		static IntPtr n_CreateTrex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.CreateTrex ());
		}
#pragma warning restore 0169

		static IntPtr id_createTrex;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='createTrex' and count(parameter)=0]"
		[Register ("createTrex", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateTrexHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrex ()
		{
			// The descriptor returns Box, so the wrapper exposes the result as IBox.
			if (id_createTrex == IntPtr.Zero)
				id_createTrex = JNIEnv.GetMethodID (class_ref, "createTrex", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createTrex), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrex", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static Delegate cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
#pragma warning disable 0169
		static Delegate GetCreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// The TrackFragmentBox argument is wrapped with DoNotTransfer because the reference stays
		/// owned by the JNI call that delivered it.
		/// </summary>
		static void n_CreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateTrun (p0);
		}

		[Register ("createTrun", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTrun (global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0)
		{
			// Looked up once with the TrackFragmentBox-taking void descriptor and kept in
			// id_createTrun for all instances.
			if (id_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == IntPtr.Zero)
				id_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNIEnv.GetMethodID (class_ref, "createTrun", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V");
			try {
				// The exact-type check again decides between a virtual call with the cached ID and
				// a nonvirtual call looked up on ThresholdClass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrun", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V"), new JValue (p0));
			} finally {
			}
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for createTrun, IntPtr.Zero until CreateTrun first runs.
		/// </summary>
		static IntPtr id_createTrun_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;

		static Delegate cb_write;
#pragma warning disable 0169
		static Delegate GetWriteHandler ()
		{
			if (cb_write == null)
				cb_write = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Write);
			return cb_write;
		}

		/// <summary>
		/// Entry point when Java invokes write on an instance backed by managed code. It reaches a
		/// managed Write override if one exists.
		/// </summary>
		static void n_Write (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.SingleTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Write ();
		}
#pragma warning restore 0169

		static IntPtr id_write;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.mp4parser.streaming']/class[@name='SingleTrackFragmentedMp4Writer']/method[@name='write' and count(parameter)=0]"
		[Register ("write", "()V", "GetWriteHandler")]
		public virtual unsafe void Write ()
		{
			// Public entry point alongside Close. It passes no arguments across JNI and uses the
			// same cached-ID lookup as Close.
			if (id_write == IntPtr.Zero)
				id_write = JNIEnv.GetMethodID (class_ref, "write", "()V");
			try {

				// A managed subclass that overrides Write and calls base.Write gets the nonvirtual
				// call, so the Java class's write runs instead of the override being entered
				// again.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_write);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "()V"));
			} finally {
			}
		}

	}
}
