/*
 * Binds the Java DefaultMp4Builder, which turns a Movie into an IContainer through Build. The
 * parameterless constructor creates the Java object, and Build then passes the movie's Java handle
 * to Java's build method. Both calls go through the shared _members table, which finds the Java
 * methods by name and signature.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Authoring.Builder {

	/// <summary>
	/// Writes a movie as one plain (not fragmented) MP4 container.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.authoring.builder']/class[@name='DefaultMp4Builder']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/authoring/builder/DefaultMp4Builder", DoNotGenerateAcw=true)]
	public partial class DefaultMp4Builder : global::Java.Lang.Object, global::Com.Googlecode.Mp4parser.Authoring.Builder.IMp4Builder {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/authoring/builder/DefaultMp4Builder", typeof (DefaultMp4Builder));

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected DefaultMp4Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe DefaultMp4Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";
			// A non-zero handle means the Java object already exists and is being bound to this
			// peer, so no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;
			// Creates or allocates the Java object. SetHandle binds the new reference to this peer
			// before FinishCreateInstance completes construction, so the peer is attached when the
			// Java constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		[Register ("build", "(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;", "")]
		public virtual unsafe global::Com.Coremedia.Iso.Boxes.IContainer Build (global::Com.Googlecode.Mp4parser.Authoring.Movie movie)
		{
			const string __id = "build.(Lcom/googlecode/mp4parser/authoring/Movie;)Lcom/coremedia/iso/boxes/Container;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null movie reaches Java as a null reference; otherwise the movie's Java handle
				// is passed.
				__args [0] = new JniArgumentValue ((movie == null) ? IntPtr.Zero : ((global::Java.Lang.Object) movie).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The container comes back as a local reference, which the IContainer wrapper
				// takes over.
				return global::Java.Lang.Object.GetObject<global::Com.Coremedia.Iso.Boxes.IContainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the managed movie wrapper reachable until the Java call returns, so its
				// handle is not released in the middle of the call.
				global::System.GC.KeepAlive (movie);
			}
		}
	}
}
