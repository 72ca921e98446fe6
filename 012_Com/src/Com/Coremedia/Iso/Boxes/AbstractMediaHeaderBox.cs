/*
 * Wraps an abstract Java box class that binds no members of its own beyond the peer plumbing. It
 * also holds an internal invoker that the runtime uses when a Java object of this class has no
 * more specific managed wrapper. The invoker fills in the abstract ContentSize by calling the Java
 * getContentSize.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// The base of the media header boxes (vmhd, smhd, hmhd, nmhd, sthd).
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='AbstractMediaHeaderBox']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", DoNotGenerateAcw=true)]
	public abstract partial class AbstractMediaHeaderBox : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", typeof (AbstractMediaHeaderBox));

		/// <summary>
		/// new hides the superclass's class_ref, so code in this type gets this Java class rather
		/// than the parent's.
		/// </summary>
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
		/// Only wraps existing Java objects; managed code gets instances from Java, not by
		/// constructing them.
		/// </summary>
		protected AbstractMediaHeaderBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", DoNotGenerateAcw=true)]
	internal partial class AbstractMediaHeaderBoxInvoker : AbstractMediaHeaderBox {
		public AbstractMediaHeaderBoxInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Keyed to the invoker type, so ThresholdType equals an invoker instance's own type and
		/// its calls dispatch virtually to the real Java subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/AbstractMediaHeaderBox", typeof (AbstractMediaHeaderBoxInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "GetGetContentSizeHandler")]
			get {
				const string __id = "getContentSize.()J";
				// InvokeAbstract always dispatches virtually, since the Java method is abstract
				// here and a non-virtual call on this class would have no body to run.
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}
	}
}
