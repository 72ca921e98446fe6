/*
 * Wraps the Java class Alerts so .NET code can hold its instances. It holds only the JNI member
 * table and the handle overrides the Android runtime needs, and it has no public constructor, so
 * objects come only from the runtime wrapping Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valridex.Acuantdocumentprocessing.Model {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.valridex.acuantdocumentprocessing.model']/class[@name='Alerts']"
	[global::Android.Runtime.Register ("com/valridex/acuantdocumentprocessing/model/Alerts", DoNotGenerateAcw=true)]
	public partial class Alerts : global::Java.Lang.Object {
		/// <summary>
		/// The JNI member table for the Java type named in Register. It is static, so every Alerts
		/// instance shares one lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/valridex/acuantdocumentprocessing/model/Alerts", typeof (Alerts));

		/// <summary>
		/// Uses new to hide java.lang.Object's class_ref, so this returns the handle of the Alerts
		/// Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Java.Lang.Object reaches its Java methods and fields through this table, so this
		/// override must return the one for Alerts.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Marks this Java class as the boundary class for calls made at this level.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This is the managed type of that boundary class, which the runtime checks against the
		/// real type of the instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only by the runtime when it wraps an existing Java reference. The transfer argument
		/// decides who owns the handle afterward.
		/// </summary>
		protected Alerts (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
