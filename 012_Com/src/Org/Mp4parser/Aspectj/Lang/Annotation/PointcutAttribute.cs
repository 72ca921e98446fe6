/*
 * Exposes a Java pointcut annotation as a .NET attribute with two plain string properties, each
 * kept in a private field that debugger views hide.
 */
namespace Org.Mp4parser.Aspectj.Lang.Annotation
{
	[Android.Runtime.Annotation (("org.mp4parser.aspectj.lang.annotation.Pointcut"))]
	public class PointcutAttribute : global::System.Attribute
	{

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;

		[Android.Runtime.RegisterAttribute ("argNames")]
		public string ArgNames {
			get { return argNames; }
			set { argNames = value; }
		}

		[Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get { return this.value; }
			// The setter's implicit value parameter hides the field of the same name, so the field
			// must be written as this.value.
			set { this.value = value; }
		}
	}
}
