/*
 * Wraps a Java enum type so its constants can be handled in managed code. The class is sealed and
 * declares no constants or methods of its own here, only what Java.Lang.Enum provides.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Mp4parser.Aspectj.Lang.Reflect {

	/// <summary>
	/// The kinds of an aspect's per clause: singleton, perthis, pertarget, percflow, percflowbelow, pertypewithin.
	/// </summary>
	// Metadata.xml XPath class reference: path="/api/package[@name='org.mp4parser.aspectj.lang.reflect']/class[@name='PerClauseKind']"
	[global::Android.Runtime.Register ("org/mp4parser/aspectj/lang/reflect/PerClauseKind", DoNotGenerateAcw=true)]
	public sealed class PerClauseKind : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/mp4parser/aspectj/lang/reflect/PerClauseKind", typeof (PerClauseKind));

		internal static IntPtr class_ref {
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
		/// Internal constructor: code outside this assembly cannot make new wrappers, so values
		/// only arrive by wrapping existing Java enum constants.
		/// </summary>
		internal PerClauseKind (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
