/*
 * Wraps a concrete Java box class and its nested Entry class. ContentSize is read from Java on
 * every access, with no managed cache. Entry binds no members beyond its wrapping constructor, so
 * managed code can hold and pass entries on but not inspect them through this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Coremedia.Iso.Boxes {

	/// <summary>
	/// The composition time to sample box (ctts): the offsets between decoding and composition time.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='com.coremedia.iso.boxes']/class[@name='CompositionTimeToSample']"
	[global::Android.Runtime.Register ("com/coremedia/iso/boxes/CompositionTimeToSample", DoNotGenerateAcw=true)]
	public partial class CompositionTimeToSample : global::Com.Googlecode.Mp4parser.AbstractFullBox {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/CompositionTimeToSample", typeof (CompositionTimeToSample));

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
		/// Wraps an existing Java object; this type is never created from managed code through this
		/// constructor.
		/// </summary>
		protected CompositionTimeToSample (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected override unsafe long ContentSize {
			[Register ("getContentSize", "()J", "")]
			get {
				const string __id = "getContentSize.()J";
				// A virtual call, not an abstract one, since the Java class has its own body. The
				// empty connector means a managed override of ContentSize is not seen by Java.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		/// <summary>
		/// A run of samples that share one composition offset.
		/// </summary>
		[global::Android.Runtime.Register ("com/coremedia/iso/boxes/CompositionTimeToSample$Entry", DoNotGenerateAcw=true)]
		public partial class Entry : global::Java.Lang.Object {
			/// <summary>
			/// Its own table, keyed by the binary name with $, as JNI names nested classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/coremedia/iso/boxes/CompositionTimeToSample$Entry", typeof (Entry));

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
			/// Protected, so managed code gets Entry instances only by wrapping existing Java
			/// objects.
			/// </summary>
			protected Entry (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
