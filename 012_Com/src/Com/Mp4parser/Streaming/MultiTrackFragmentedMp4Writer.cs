/*
 * Binds the Java class com/mp4parser/streaming/MultiTrackFragmentedMp4Writer to C# so managed code
 * can call its write, close and box-building methods through JNI. Each bound Java method has three
 * pieces that share two static caches: a C# wrapper that looks up and caches a JNI method ID and
 * then calls into Java, a static n_ callback that Java enters when a C# subclass overrides the
 * method, and a Get…Handler that builds that callback's delegate once and caches it. A wrapper
 * calls Java virtually when the object is exactly this binding type, and non-virtually on the
 * bound Java class otherwise, so a C# override that calls base reaches the Java code instead of
 * looping back into itself. Java objects returned to C# become wrappers that own the returned
 * local reference, while the receiver and arguments handed to callbacks are wrapped without taking
 * ownership. The nested ConsumeSamplesCallable binds a Java Callable in the same way.
 */
using System;
using Android.Runtime;

namespace Com.Mp4parser.Streaming {
	[global::Android.Runtime.RegisterAttribute ("com/mp4parser/streaming/MultiTrackFragmentedMp4Writer", DoNotGenerateAcw=true)]
	public partial class MultiTrackFragmentedMp4Writer : Java.Lang.Object, global::Com.Mp4parser.Streaming.IStreamingMp4Writer, global::Java.IO.ICloseable {

		/// <summary>
		/// Holds the JNI class reference once FindClass has resolved it; the new modifier hides the
		/// base Java.Lang.Object member, so this binding caches the handle of its own Java class
		/// and not a shared one.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Every method ID lookup and the nonvirtual call path resolve against this class.
		/// FindClass fills java_class_handle on the first read and returns the cached handle
		/// afterwards, so the class name string must match the Java class exactly or every wrapper
		/// fails on its first call.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/mp4parser/streaming/MultiTrackFragmentedMp4Writer", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each wrapper compares the runtime type with this value; equality means the instance is
		/// this binding type and not a C# subclass, so a plain virtual Java call cannot land back
		/// in a managed override.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (MultiTrackFragmentedMp4Writer); }
		}

		/// <summary>
		/// Class used for nonvirtual calls when a C# subclass is involved; it is the same class as
		/// class_ref, so those calls reach the implementation declared on this Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the wrapper whether it takes over
		/// javaReference and later releases it, or leaves that reference with its caller.
		/// </summary>
		protected MultiTrackFragmentedMp4Writer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_arrayLcom_mp4parser_streaming_StreamingTrack_Ljava_io_OutputStream_;
		#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Close, so it is found by that string
		/// when natives are registered for a C# subclass that overrides Close; it builds the
		/// marshalling delegate once and returns that same instance afterwards.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_Close so that a managed exception raised
			// inside the callback is handled by the runtime wrapper and does not unwind straight
			// through Java frames.
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Java enters here when close is called on an object whose managed peer is a C# subclass;
		/// jnienv is the calling thread's JNI environment and native__this is the Java receiver.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			// GetObject finds or creates the managed peer for the Java receiver; DoNotTransfer
			// leaves the reference with Java, since it is only borrowed for the length of this
			// call.
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch here runs the C# override; if that override calls base.Close, the
			// nonvirtual branch in Close sends the call on to the Java implementation.
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// A static field keeps the callback delegate referenced for the life of the process, so
		/// native code holding a pointer to it does not outlive it.
		/// </summary>
		static Delegate cb_close;
		/// <summary>
		/// Zero until the first Close call looks up the Java method ID; every later call reuses it.
		/// </summary>
		static IntPtr id_close;
		/// <summary>
		/// "()V" is the JNI signature of close: no arguments and a void result. The third string
		/// must name GetCloseHandler exactly, so renaming that method means changing this string
		/// too.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("close", "()V", "GetCloseHandler")]
		public virtual unsafe void Close ()
		{
			// Only the virtual path uses this cached ID; the nonvirtual branch looks the ID up
			// again on ThresholdClass on every call.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			try {
				// An exact type match calls Java virtually. A C# subclass instead gets a
				// nonvirtual call, so base.Close from an override runs Java's close rather than
				// re-entering the override through n_Close without end.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_close);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Caches for createDinf, filled lazily by GetCreateDinfHandler and by CreateDinf
		/// respectively.
		/// </summary>
		static Delegate cb_createDinf;
		static IntPtr id_createDinf;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate is a Func over two IntPtr inputs with an IntPtr result, because createDinf
		/// takes no arguments but returns an object reference.
		/// </summary>
		static Delegate GetCreateDinfHandler ()
		{
			if (cb_createDinf == null)
				cb_createDinf = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateDinf);
			return cb_createDinf;
		}

		/// <summary>
		/// Runs the managed CreateDinf, possibly an override, for a Java caller and hands the
		/// resulting box back to Java as a JNI handle.
		/// </summary>
		static IntPtr n_CreateDinf (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the managed result into a local reference that Java receives
			// as the method's return value.
			return JNIEnv.ToLocalJniHandle (__this.CreateDinf ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Unlike the other Create methods, this signature names the concrete DataInformationBox
		/// class as the return type, and the C# return type matches it; the signature and the C#
		/// type must change together or the method ID lookup fails.
		/// </summary>
		[global::Android.Runtime.Register ("createDinf", "()Lcom/coremedia/iso/boxes/DataInformationBox;", "GetCreateDinfHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.DataInformationBox CreateDinf ()
		{
			// The first call resolves createDinf by name and full signature on class_ref and keeps
			// the ID for later calls.
			if (id_createDinf == IntPtr.Zero)
				id_createDinf = JNIEnv.GetMethodID (class_ref, "createDinf", "()Lcom/coremedia/iso/boxes/DataInformationBox;");
			try {

				// TransferLocalRef gives the local reference returned by Java to the new wrapper,
				// which then owns it, so repeated calls do not pile up local references in the
				// current JNI frame.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (JNIEnv.CallObjectMethod  (Handle, id_createDinf), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.DataInformationBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createDinf", "()Lcom/coremedia/iso/boxes/DataInformationBox;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches for createFtyp, the first of the builders whose Java signature returns the
		/// general Box type.
		/// </summary>
		static Delegate cb_createFtyp;
		static IntPtr id_createFtyp;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the callback delegate on first use; createFtyp takes no arguments, so the
		/// delegate has the same shape as the one for createDinf.
		/// </summary>
		static Delegate GetCreateFtypHandler ()
		{
			if (cb_createFtyp == null)
				cb_createFtyp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateFtyp);
			return cb_createFtyp;
		}

		/// <summary>
		/// Java-to-managed entry for createFtyp; the value handed back is whatever IBox the managed
		/// CreateFtyp returns.
		/// </summary>
		static IntPtr n_CreateFtyp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result becomes a local reference for Java through ToLocalJniHandle.
			return JNIEnv.ToLocalJniHandle (__this.CreateFtyp ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// CreateFtyp is public, while every other Create method in this class is protected; it
		/// returns the IBox interface and not a concrete box class.
		/// </summary>
		[global::Android.Runtime.Register ("createFtyp", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateFtypHandler")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateFtyp ()
		{
			// Method ID lookup happens once, on the first call, against class_ref.
			if (id_createFtyp == IntPtr.Zero)
				id_createFtyp = JNIEnv.GetMethodID (class_ref, "createFtyp", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// GetObject<IBox> wraps the returned Java reference as the interface type, so C#
				// callers see only the IBox members of the result.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createFtyp), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createFtyp", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches for createMdhd, which, unlike the no-argument builders above, takes a
		/// StreamingTrack.
		/// </summary>
		static Delegate cb_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_;
		static IntPtr id_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate has three IntPtr inputs (environment, receiver, track) and an IntPtr
		/// result.
		/// </summary>
		static Delegate GetCreateMdhd_Lcom_mp4parser_streaming_StreamingTrack_Handler ()
		{
			if (cb_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_ == null)
				cb_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMdhd_Lcom_mp4parser_streaming_StreamingTrack_);
			return cb_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_;
		}

		/// <summary>
		/// The track arrives as a raw JNI reference in native_p0, next to the receiver in
		/// native__this.
		/// </summary>
		static IntPtr n_CreateMdhd_Lcom_mp4parser_streaming_StreamingTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is wrapped as IStreamingTrack without taking ownership; the Java caller
			// still owns that reference after the callback returns.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The box produced by the managed CreateMdhd goes back to Java as a local reference
			// held in __ret.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdhd (p0));
			return __ret;
		}

		/// <summary>
		/// Signature: one StreamingTrack argument and a Box result; the third string must match the
		/// handler method's full name above.
		/// </summary>
		[Register ("createMdhd", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdhd_Lcom_mp4parser_streaming_StreamingTrack_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdhd (global::Com.Mp4parser.Streaming.IStreamingTrack p0)
		{
			// Cached on first use; the full signature is needed because the lookup matches name
			// and parameter types together.
			if (id_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_ == IntPtr.Zero)
				id_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_ = JNIEnv.GetMethodID (class_ref, "createMdhd", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;");
			try {
				// new JValue(p0) passes the Java reference behind the managed track as the single
				// argument to createMdhd.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createMdhd_Lcom_mp4parser_streaming_StreamingTrack_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdhd", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createMdia, another builder that takes a StreamingTrack and returns a Box.
		/// </summary>
		static Delegate cb_createMdia_Lcom_mp4parser_streaming_StreamingTrack_;
		static IntPtr id_createMdia_Lcom_mp4parser_streaming_StreamingTrack_;
		#pragma warning disable 0169
		/// <summary>
		/// Delegate for the createMdia callback, created once and kept in the static field.
		/// </summary>
		static Delegate GetCreateMdia_Lcom_mp4parser_streaming_StreamingTrack_Handler ()
		{
			if (cb_createMdia_Lcom_mp4parser_streaming_StreamingTrack_ == null)
				cb_createMdia_Lcom_mp4parser_streaming_StreamingTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMdia_Lcom_mp4parser_streaming_StreamingTrack_);
			return cb_createMdia_Lcom_mp4parser_streaming_StreamingTrack_;
		}

		/// <summary>
		/// Entry point Java uses when a C# subclass overrides CreateMdia; it wraps the receiver and
		/// the track before dispatching.
		/// </summary>
		static IntPtr n_CreateMdia_Lcom_mp4parser_streaming_StreamingTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track wrapper borrows native_p0; it does not release the Java reference.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the returned box to a local JNI reference for the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdia (p0));
			return __ret;
		}

		/// <summary>
		/// Shares its signature shape with createMdhd; only the Java method name and the handler
		/// name differ.
		/// </summary>
		[Register ("createMdia", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdia_Lcom_mp4parser_streaming_StreamingTrack_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdia (global::Com.Mp4parser.Streaming.IStreamingTrack p0)
		{
			// Method ID for createMdia, resolved on the first call and reused afterwards.
			if (id_createMdia_Lcom_mp4parser_streaming_StreamingTrack_ == IntPtr.Zero)
				id_createMdia_Lcom_mp4parser_streaming_StreamingTrack_ = JNIEnv.GetMethodID (class_ref, "createMdia", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;");
			try {
				// Same dispatch rule as the other wrappers: virtual for an exact type match,
				// nonvirtual on ThresholdClass for a C# subclass, with the track passed in a
				// JValue either way.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createMdia_Lcom_mp4parser_streaming_StreamingTrack_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdia", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createMdiaHdlr, which takes a StreamingTrack and returns a Box.
		/// </summary>
		static Delegate cb_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_;
		static IntPtr id_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_;
		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the createMdiaHdlr callback delegate with three IntPtr inputs and an
		/// IntPtr result.
		/// </summary>
		static Delegate GetCreateMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_Handler ()
		{
			if (cb_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_ == null)
				cb_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_);
			return cb_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_;
		}

		/// <summary>
		/// Wraps the Java receiver and track, then calls the managed CreateMdiaHdlr, which may be
		/// an override.
		/// </summary>
		static IntPtr n_CreateMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Borrowed track reference, wrapped as IStreamingTrack with DoNotTransfer.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result box goes back to Java as a local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMdiaHdlr (p0));
			return __ret;
		}

		/// <summary>
		/// The handler string here must equal the name of the Get…Handler method for
		/// createMdiaHdlr, or native registration for overriding subclasses cannot find it.
		/// </summary>
		[Register ("createMdiaHdlr", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMdiaHdlr (global::Com.Mp4parser.Streaming.IStreamingTrack p0)
		{
			// Resolves createMdiaHdlr on class_ref once and caches the ID.
			if (id_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_ == IntPtr.Zero)
				id_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_ = JNIEnv.GetMethodID (class_ref, "createMdiaHdlr", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;");
			try {
				// The returned Box reference is wrapped with TransferLocalRef in both branches, so
				// the wrapper owns it whichever path ran.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createMdiaHdlr_Lcom_mp4parser_streaming_StreamingTrack_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMdiaHdlr", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createMinf, a StreamingTrack-to-Box builder like the ones above.
		/// </summary>
		static Delegate cb_createMinf_Lcom_mp4parser_streaming_StreamingTrack_;
		static IntPtr id_createMinf_Lcom_mp4parser_streaming_StreamingTrack_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates and keeps the createMinf callback delegate.
		/// </summary>
		static Delegate GetCreateMinf_Lcom_mp4parser_streaming_StreamingTrack_Handler ()
		{
			if (cb_createMinf_Lcom_mp4parser_streaming_StreamingTrack_ == null)
				cb_createMinf_Lcom_mp4parser_streaming_StreamingTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateMinf_Lcom_mp4parser_streaming_StreamingTrack_);
			return cb_createMinf_Lcom_mp4parser_streaming_StreamingTrack_;
		}

		/// <summary>
		/// Java calls this when a C# subclass overrides CreateMinf; it turns the raw handles into
		/// managed objects before dispatching.
		/// </summary>
		static IntPtr n_CreateMinf_Lcom_mp4parser_streaming_StreamingTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is borrowed from the Java caller and not released here.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The managed box is turned into a local JNI reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateMinf (p0));
			return __ret;
		}

		/// <summary>
		/// JNI signature for createMinf: StreamingTrack in, Box out.
		/// </summary>
		[Register ("createMinf", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;", "GetCreateMinf_Lcom_mp4parser_streaming_StreamingTrack_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMinf (global::Com.Mp4parser.Streaming.IStreamingTrack p0)
		{
			// Looked up once; later calls skip GetMethodID for the virtual path.
			if (id_createMinf_Lcom_mp4parser_streaming_StreamingTrack_ == IntPtr.Zero)
				id_createMinf_Lcom_mp4parser_streaming_StreamingTrack_ = JNIEnv.GetMethodID (class_ref, "createMinf", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;");
			try {
				// Exact binding type calls createMinf virtually; a C# subclass takes the
				// nonvirtual path, so base.CreateMinf reaches the Java implementation.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createMinf_Lcom_mp4parser_streaming_StreamingTrack_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMinf", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createMoov, which takes no arguments and returns a Box.
		/// </summary>
		static Delegate cb_createMoov;
		static IntPtr id_createMoov;
		#pragma warning disable 0169
		/// <summary>
		/// Two-IntPtr-in, IntPtr-out delegate built once for the createMoov callback.
		/// </summary>
		static Delegate GetCreateMoovHandler ()
		{
			if (cb_createMoov == null)
				cb_createMoov = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMoov);
			return cb_createMoov;
		}

		/// <summary>
		/// Managed entry for Java's createMoov when a C# subclass overrides CreateMoov.
		/// </summary>
		static IntPtr n_CreateMoov (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is converted to a local reference that Java receives.
			return JNIEnv.ToLocalJniHandle (__this.CreateMoov ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// "()Lcom/coremedia/iso/boxes/Box;" means no arguments and a Box result.
		/// </summary>
		[global::Android.Runtime.Register ("createMoov", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMoovHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMoov ()
		{
			// Method ID for createMoov, cached after the first call.
			if (id_createMoov == IntPtr.Zero)
				id_createMoov = JNIEnv.GetMethodID (class_ref, "createMoov", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// The returned Java Box is wrapped as IBox and the wrapper owns the local
				// reference.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMoov), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMoov", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches for createMvex, a no-argument builder returning a Box.
		/// </summary>
		static Delegate cb_createMvex;
		static IntPtr id_createMvex;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the createMvex callback delegate once and keeps it in cb_createMvex.
		/// </summary>
		static Delegate GetCreateMvexHandler ()
		{
			if (cb_createMvex == null)
				cb_createMvex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMvex);
			return cb_createMvex;
		}

		/// <summary>
		/// Java-to-managed entry for createMvex; dispatches virtually to any C# override.
		/// </summary>
		static IntPtr n_CreateMvex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Return value leaves as a local JNI reference.
			return JNIEnv.ToLocalJniHandle (__this.CreateMvex ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// Same no-argument, Box-returning signature as createMoov and createMvhd; only the method
		/// name distinguishes them.
		/// </summary>
		[global::Android.Runtime.Register ("createMvex", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMvexHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvex ()
		{
			// Cached method ID, looked up on class_ref on the first call.
			if (id_createMvex == IntPtr.Zero)
				id_createMvex = JNIEnv.GetMethodID (class_ref, "createMvex", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// Virtual or nonvirtual Java call chosen by runtime type, as in every wrapper
				// here.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMvex), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMvex", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches for createMvhd, another no-argument builder returning a Box.
		/// </summary>
		static Delegate cb_createMvhd;
		static IntPtr id_createMvhd;
		#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the createMvhd callback delegate.
		/// </summary>
		static Delegate GetCreateMvhdHandler ()
		{
			if (cb_createMvhd == null)
				cb_createMvhd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_CreateMvhd);
			return cb_createMvhd;
		}

		/// <summary>
		/// Entry Java uses for createMvhd when the managed peer overrides CreateMvhd.
		/// </summary>
		static IntPtr n_CreateMvhd (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the managed box to a local reference returned to Java.
			return JNIEnv.ToLocalJniHandle (__this.CreateMvhd ());
		}
		#pragma warning restore 0169

		/// <summary>
		/// The handler string names GetCreateMvhdHandler, which is looked up by name when natives
		/// are registered.
		/// </summary>
		[global::Android.Runtime.Register ("createMvhd", "()Lcom/coremedia/iso/boxes/Box;", "GetCreateMvhdHandler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateMvhd ()
		{
			// First call resolves createMvhd and caches its ID.
			if (id_createMvhd == IntPtr.Zero)
				id_createMvhd = JNIEnv.GetMethodID (class_ref, "createMvhd", "()Lcom/coremedia/iso/boxes/Box;");
			try {

				// A C# subclass gets the nonvirtual call, so base.CreateMvhd reaches Java and does
				// not loop back into the override.
				if (((object) this).GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod  (Handle, id_createMvhd), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createMvhd", "()Lcom/coremedia/iso/boxes/Box;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Caches for createStbl, which takes a StreamingTrack and returns a Box.
		/// </summary>
		static Delegate cb_createStbl_Lcom_mp4parser_streaming_StreamingTrack_;
		static IntPtr id_createStbl_Lcom_mp4parser_streaming_StreamingTrack_;
		#pragma warning disable 0169
		/// <summary>
		/// Builds and caches the createStbl callback delegate.
		/// </summary>
		static Delegate GetCreateStbl_Lcom_mp4parser_streaming_StreamingTrack_Handler ()
		{
			if (cb_createStbl_Lcom_mp4parser_streaming_StreamingTrack_ == null)
				cb_createStbl_Lcom_mp4parser_streaming_StreamingTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateStbl_Lcom_mp4parser_streaming_StreamingTrack_);
			return cb_createStbl_Lcom_mp4parser_streaming_StreamingTrack_;
		}

		/// <summary>
		/// Wraps the receiver and the track, then calls the managed CreateStbl.
		/// </summary>
		static IntPtr n_CreateStbl_Lcom_mp4parser_streaming_StreamingTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track reference stays owned by the Java caller.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned box is converted to a local JNI reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateStbl (p0));
			return __ret;
		}

		/// <summary>
		/// StreamingTrack in, Box out, matching the C# parameter and return types.
		/// </summary>
		[Register ("createStbl", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;", "GetCreateStbl_Lcom_mp4parser_streaming_StreamingTrack_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateStbl (global::Com.Mp4parser.Streaming.IStreamingTrack p0)
		{
			// Cached ID for createStbl, looked up once on class_ref.
			if (id_createStbl_Lcom_mp4parser_streaming_StreamingTrack_ == IntPtr.Zero)
				id_createStbl_Lcom_mp4parser_streaming_StreamingTrack_ = JNIEnv.GetMethodID (class_ref, "createStbl", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;");
			try {
				// The track is passed in a JValue on both paths; only the choice of virtual or
				// nonvirtual call differs.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createStbl_Lcom_mp4parser_streaming_StreamingTrack_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createStbl", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createTfdt, the one builder that takes only a TrackFragmentBox and returns
		/// nothing.
		/// </summary>
		static Delegate cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		static IntPtr id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		#pragma warning disable 0169
		/// <summary>
		/// The callback delegate is an Action, not a Func, because createTfdt has a void result.
		/// </summary>
		static Delegate GetCreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Wraps the receiver and the TrackFragmentBox, then runs the managed CreateTfdt; nothing
		/// is returned to Java.
		/// </summary>
		static void n_CreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The TrackFragmentBox is wrapped as its concrete class without taking ownership of
			// the reference.
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfdt (p0);
		}

		/// <summary>
		/// "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V": one TrackFragmentBox argument,
		/// void result. The Java method gets the reference to the same box object that the caller
		/// holds.
		/// </summary>
		[Register ("createTfdt", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfdt (global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p0)
		{
			// Method ID for createTfdt, resolved on first use.
			if (id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == IntPtr.Zero)
				id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNIEnv.GetMethodID (class_ref, "createTfdt", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V");
			try {
				// Uses the void call functions, since there is no object to wrap on return.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_createTfdt_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTfdt", "(Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V"), new JValue (p0));
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createTfhd, which takes a StreamingTrack and a TrackFragmentBox and returns
		/// nothing.
		/// </summary>
		static Delegate cb_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		static IntPtr id_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		#pragma warning disable 0169
		/// <summary>
		/// The delegate is an Action over four IntPtrs: environment, receiver, track and fragment
		/// box.
		/// </summary>
		static Delegate GetCreateTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Java's two arguments arrive as native_p0 (track) and native_p1 (fragment box), in
		/// signature order.
		/// </summary>
		static void n_CreateTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both arguments are borrowed references, wrapped with DoNotTransfer.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p1 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CreateTfhd (p0, p1);
		}

		/// <summary>
		/// Argument order in the signature is StreamingTrack then TrackFragmentBox; the JValues
		/// below must follow that order.
		/// </summary>
		[Register ("createTfhd", "(Lcom/mp4parser/streaming/StreamingTrack;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTfhd (global::Com.Mp4parser.Streaming.IStreamingTrack p0, global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p1)
		{
			// Looked up once on class_ref with the two-argument signature.
			if (id_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == IntPtr.Zero)
				id_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNIEnv.GetMethodID (class_ref, "createTfhd", "(Lcom/mp4parser/streaming/StreamingTrack;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V");
			try {
				// Both arguments are passed as JValues in signature order; swapping them would
				// hand Java objects of the wrong types.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_createTfhd_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTfhd", "(Lcom/mp4parser/streaming/StreamingTrack;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V"), new JValue (p0), new JValue (p1));
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createTrak, which takes a StreamingTrack and returns a Box.
		/// </summary>
		static Delegate cb_createTrak_Lcom_mp4parser_streaming_StreamingTrack_;
		static IntPtr id_createTrak_Lcom_mp4parser_streaming_StreamingTrack_;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the createTrak callback delegate on first use.
		/// </summary>
		static Delegate GetCreateTrak_Lcom_mp4parser_streaming_StreamingTrack_Handler ()
		{
			if (cb_createTrak_Lcom_mp4parser_streaming_StreamingTrack_ == null)
				cb_createTrak_Lcom_mp4parser_streaming_StreamingTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTrak_Lcom_mp4parser_streaming_StreamingTrack_);
			return cb_createTrak_Lcom_mp4parser_streaming_StreamingTrack_;
		}

		/// <summary>
		/// Entry for Java's createTrak when a C# subclass overrides CreateTrak.
		/// </summary>
		static IntPtr n_CreateTrak_Lcom_mp4parser_streaming_StreamingTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The track is borrowed from Java and wrapped as IStreamingTrack.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The box returned by the managed method goes back as a local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrak (p0));
			return __ret;
		}

		/// <summary>
		/// Signature: StreamingTrack in, Box out.
		/// </summary>
		[Register ("createTrak", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTrak_Lcom_mp4parser_streaming_StreamingTrack_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrak (global::Com.Mp4parser.Streaming.IStreamingTrack p0)
		{
			// Cached method ID for createTrak.
			if (id_createTrak_Lcom_mp4parser_streaming_StreamingTrack_ == IntPtr.Zero)
				id_createTrak_Lcom_mp4parser_streaming_StreamingTrack_ = JNIEnv.GetMethodID (class_ref, "createTrak", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;");
			try {
				// Exact type calls Java virtually; a subclass calls the Java implementation
				// directly through ThresholdClass.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createTrak_Lcom_mp4parser_streaming_StreamingTrack_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrak", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createTrex, a StreamingTrack-to-Box builder.
		/// </summary>
		static Delegate cb_createTrex_Lcom_mp4parser_streaming_StreamingTrack_;
		static IntPtr id_createTrex_Lcom_mp4parser_streaming_StreamingTrack_;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the createTrex callback delegate once.
		/// </summary>
		static Delegate GetCreateTrex_Lcom_mp4parser_streaming_StreamingTrack_Handler ()
		{
			if (cb_createTrex_Lcom_mp4parser_streaming_StreamingTrack_ == null)
				cb_createTrex_Lcom_mp4parser_streaming_StreamingTrack_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTrex_Lcom_mp4parser_streaming_StreamingTrack_);
			return cb_createTrex_Lcom_mp4parser_streaming_StreamingTrack_;
		}

		/// <summary>
		/// Wraps the handles and dispatches to the managed CreateTrex.
		/// </summary>
		static IntPtr n_CreateTrex_Lcom_mp4parser_streaming_StreamingTrack_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Track reference borrowed from the Java caller.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Converts the managed result into a local reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.CreateTrex (p0));
			return __ret;
		}

		/// <summary>
		/// StreamingTrack in, Box out, like createTrak.
		/// </summary>
		[Register ("createTrex", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;", "GetCreateTrex_Lcom_mp4parser_streaming_StreamingTrack_Handler")]
		protected virtual unsafe global::Com.Coremedia.Iso.Boxes.IBox CreateTrex (global::Com.Mp4parser.Streaming.IStreamingTrack p0)
		{
			// First call resolves and caches the createTrex method ID.
			if (id_createTrex_Lcom_mp4parser_streaming_StreamingTrack_ == IntPtr.Zero)
				id_createTrex_Lcom_mp4parser_streaming_StreamingTrack_ = JNIEnv.GetMethodID (class_ref, "createTrex", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;");
			try {
				// The returned Box local reference is owned by the new IBox wrapper on either
				// path.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallObjectMethod (Handle, id_createTrex_Lcom_mp4parser_streaming_StreamingTrack_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IBox> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrex", "(Lcom/mp4parser/streaming/StreamingTrack;)Lcom/coremedia/iso/boxes/Box;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for createTrun, which has the same two-argument, void shape as createTfhd.
		/// </summary>
		static Delegate cb_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		static IntPtr id_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		#pragma warning disable 0169
		/// <summary>
		/// Action delegate over four IntPtrs, since createTrun returns nothing.
		/// </summary>
		static Delegate GetCreateTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler ()
		{
			if (cb_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == null)
				cb_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_CreateTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_);
			return cb_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_;
		}

		/// <summary>
		/// Receives the track and fragment box handles in signature order and calls the managed
		/// CreateTrun.
		/// </summary>
		static void n_CreateTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Track and fragment box are both wrapped as borrowed references.
			global::Com.Mp4parser.Streaming.IStreamingTrack p0 = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.IStreamingTrack> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p1 = global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.CreateTrun (p0, p1);
		}

		/// <summary>
		/// StreamingTrack then TrackFragmentBox, void result; the C# parameters follow the same
		/// order.
		/// </summary>
		[Register ("createTrun", "(Lcom/mp4parser/streaming/StreamingTrack;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V", "GetCreateTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_Handler")]
		protected virtual unsafe void CreateTrun (global::Com.Mp4parser.Streaming.IStreamingTrack p0, global::Com.Coremedia.Iso.Boxes.Fragment.TrackFragmentBox p1)
		{
			// Method ID for createTrun, looked up once.
			if (id_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ == IntPtr.Zero)
				id_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_ = JNIEnv.GetMethodID (class_ref, "createTrun", "(Lcom/mp4parser/streaming/StreamingTrack;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V");
			try {
				// The two JValues go in the same order as the signature on both the virtual and
				// the nonvirtual path.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_createTrun_Lcom_mp4parser_streaming_StreamingTrack_Lcom_coremedia_iso_boxes_fragment_TrackFragmentBox_, new JValue (p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "createTrun", "(Lcom/mp4parser/streaming/StreamingTrack;Lcom/coremedia/iso/boxes/fragment/TrackFragmentBox;)V"), new JValue (p0), new JValue (p1));
			} finally {
			}
		}
		#pragma warning restore 0169

		/// <summary>
		/// Caches for write, which takes no arguments and returns nothing.
		/// </summary>
		static Delegate cb_write;
		static IntPtr id_write;
		#pragma warning disable 0169
		/// <summary>
		/// Creates and keeps the delegate for the write callback.
		/// </summary>
		static Delegate GetWriteHandler ()
		{
			if (cb_write == null)
				cb_write = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Write);
			return cb_write;
		}

		/// <summary>
		/// Java enters here when write is called on an object whose managed peer is a C# subclass
		/// overriding Write.
		/// </summary>
		static void n_Write (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so the C# override runs; base.Write from that override takes the
			// nonvirtual path to Java.
			__this.Write ();
		}
#pragma warning restore 0169

		/// <summary>
		/// "()V" is the JNI signature of write: no arguments, void result. Write is public, like
		/// Close.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("write", "()V", "GetWriteHandler")]
		public virtual unsafe void Write ()
		{
			// Method ID for write, resolved on the first call and reused afterwards.
			if (id_write == IntPtr.Zero)
				id_write = JNIEnv.GetMethodID (class_ref, "write", "()V");
			try {
				// Runtime type decides between the virtual and nonvirtual Java call, as for Close.
				if (((object) this).GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_write);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "write", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java nested class MultiTrackFragmentedMp4Writer$ConsumeSamplesCallable, which
		/// implements java.util.concurrent.Callable; its Call wrapper uses the same caching and
		/// dispatch scheme as the outer class.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("com/mp4parser/streaming/MultiTrackFragmentedMp4Writer$ConsumeSamplesCallable", DoNotGenerateAcw=true)]
			public class ConsumeSamplesCallable : Java.Lang.Object, global::Java.Util.Concurrent.ICallable {

			/// <summary>
			/// Separate class handle for the nested Java class, which is a distinct class from the
			/// outer writer.
			/// </summary>
			internal static new IntPtr java_class_handle;
			/// <summary>
			/// Resolves the nested class by its JNI name with the $ separator and caches it in this
			/// type's own java_class_handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/mp4parser/streaming/MultiTrackFragmentedMp4Writer$ConsumeSamplesCallable", ref java_class_handle);
				}
			}

			/// <summary>
			/// The nested type itself, so a C# subclass of ConsumeSamplesCallable takes the
			/// nonvirtual path in Call.
			/// </summary>
			protected override System.Type ThresholdType {
				get { return typeof (MultiTrackFragmentedMp4Writer.ConsumeSamplesCallable); }
			}

			/// <summary>
			/// Nonvirtual calls from Call target the nested Java class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Wraps an existing Java instance of the nested class; transfer decides who releases
			/// javaReference.
			/// </summary>
			protected ConsumeSamplesCallable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static IntPtr id_ctor_Lcom_mp4parser_streaming_MultiTrackFragmentedMp4Writer_Lcom_mp4parser_streaming_StreamingTrack_;

			/// <summary>
			/// Delegate and method ID caches for call.
			/// </summary>
			static Delegate cb_call;
			static IntPtr id_call;
			#pragma warning disable 0169
			/// <summary>
			/// Builds the call callback delegate once; it returns an IntPtr because call returns an
			/// object.
			/// </summary>
			static Delegate GetCallHandler ()
			{
				if (cb_call == null)
					cb_call = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Call);
				return cb_call;
			}

			/// <summary>
			/// Java enters here when call runs on an object whose managed peer overrides Call.
			/// </summary>
			static IntPtr n_Call (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer.ConsumeSamplesCallable __this = global::Java.Lang.Object.GetObject<global::Com.Mp4parser.Streaming.MultiTrackFragmentedMp4Writer.ConsumeSamplesCallable> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The managed result is converted to a local reference that Java receives as
				// call's return value.
				return JNIEnv.ToLocalJniHandle (__this.Call ());
			}
			#pragma warning restore 0169

			/// <summary>
			/// "()Ljava/lang/Object;" means no arguments and a general Java Object result, so
			/// callers get a Java.Lang.Object and must convert it to use the concrete type.
			/// </summary>
			[global::Android.Runtime.RegisterAttribute ("call", "()Ljava/lang/Object;", "GetCallHandler")]
			public virtual unsafe global::Java.Lang.Object Call ()
			{
				// Method ID for call, looked up on the nested class_ref and cached.
				if (id_call == IntPtr.Zero)
					id_call = JNIEnv.GetMethodID (class_ref, "call", "()Ljava/lang/Object;");
				try {

					// The returned reference is wrapped as Java.Lang.Object with TransferLocalRef,
					// so the wrapper owns it.
					if (((object) this).GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod  (Handle, id_call), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "call", "()Ljava/lang/Object;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

		}
	}
}
