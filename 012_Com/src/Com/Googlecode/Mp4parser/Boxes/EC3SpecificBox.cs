/*
 * Binds the Java EC3SpecificBox and its nested Entry class. The box exposes ContentSize, read by
 * calling Java's getContentSize through its own _members table. Entry declares only the binding
 * plumbing. Each class keeps a separate _members table keyed to its own Java name, and the nested
 * class uses the $Entry form that JNI uses for nested classes.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Googlecode.Mp4parser.Boxes {

	/// <summary>
	/// The E-AC-3 specific box (dec3): the independent and dependent substreams.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.googlecode.mp4parser.boxes']/class[@name='EC3SpecificBox']"
	[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/EC3SpecificBox", DoNotGenerateAcw=true)]
	public partial class EC3SpecificBox : global::Com.Googlecode.Mp4parser.AbstractBox {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/EC3SpecificBox", typeof (EC3SpecificBox));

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

		protected EC3SpecificBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The byte count comes from Java's getContentSize; nothing is computed in managed code.
		/// </summary>
		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "")]
			get {
				const string __id = "getContentSize.()J";
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// One substream of the E-AC-3 stream.
		/// </summary>
		[global::Android.Runtime.Register ("com/googlecode/mp4parser/boxes/EC3SpecificBox$Entry", DoNotGenerateAcw=true)]
		public partial class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Separate from the outer table because JNI names the nested class
			/// EC3SpecificBox$Entry.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/googlecode/mp4parser/boxes/EC3SpecificBox$Entry", typeof (Entry));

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
			/// Wraps an existing Java Entry; transfer decides who owns the reference.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
