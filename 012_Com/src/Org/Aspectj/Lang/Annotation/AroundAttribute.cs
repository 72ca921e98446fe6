/*
 * Presents the Java Around annotation as a C# attribute with two string elements, ArgNames and
 * Value, each backed by its own private field that stays null until set.
 */
#pragma warning disable 1591


namespace Org.Aspectj.Lang.Annotation
{
	[global::Android.Runtime.Annotation ("org.aspectj.lang.annotation.Around")]
	public class AroundAttribute : global::System.Attribute {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string valueText;

		public AroundAttribute ()
		{
		}

		[global::Android.Runtime.Register ("argNames")]
		public string ArgNames {
			get { return argNames; }
			set { argNames = value; }
		}

		/// <summary>
		/// Maps to the Java element value; the setter stores any string, null included.
		/// </summary>
		[global::Android.Runtime.Register ("value")]
		public string Value {
			get { return valueText; }
			set { valueText = value; }
		}
	}

}
#pragma warning restore 1591
