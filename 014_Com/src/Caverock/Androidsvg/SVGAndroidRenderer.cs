/*
 * Gives the Java SVG renderer class a managed type so the runtime can wrap Java instances of it;
 * no Java method is reachable through it. The static peer-member table finds the Java class by its
 * JNI name, and the overrides hand that class and the managed type to Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Caverock.Androidsvg {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.caverock.androidsvg']/class[@name='SVGAndroidRenderer']"
	[global::Android.Runtime.Register ("com/caverock/androidsvg/SVGAndroidRenderer", DoNotGenerateAcw=true)]
	public partial class SVGAndroidRenderer : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/caverock/androidsvg/SVGAndroidRenderer", typeof (SVGAndroidRenderer));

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
		/// The runtime calls this to wrap an existing Java instance; the ownership flag says
		/// whether the wrapper takes over the incoming reference or leaves it with the caller.
		/// </summary>
		protected SVGAndroidRenderer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
