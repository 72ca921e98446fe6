/*
 * Wraps a Java container of top-level boxes that also implements Java's Closeable. Close, the one
 * member bound here, forwards to the Java close on the same object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso {

	/// <summary>
	/// An ISO base media file: the boxes parsed from a data source.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso']/class[@name='IsoFile']"
	[global::Android.Runtime.Register ("com/coremedia/iso/IsoFile", DoNotGenerateAcw=true)]
	public partial class IsoFile : global::Com.Googlecode.Mp4parser.BasicContainer, global::Java.IO.ICloseable {
		/// <summary>
		/// Its own table, so Close resolves against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/IsoFile", typeof (IsoFile));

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

		/// <summary>
		/// Wraps an existing Java object; managed code does not construct one through this
		/// constructor.
		/// </summary>
		protected IsoFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("close", "()V", "")]
		public virtual unsafe void Close ()
		{
			const string __id = "close.()V";
			// Disposing this wrapper releases only its JNI reference and does not run the Java
			// close, so the two are separate steps.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}
	}
}
