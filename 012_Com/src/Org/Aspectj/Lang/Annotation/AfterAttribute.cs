/*
 * Presents the Java After annotation as a C# attribute with two string elements, ArgNames and
 * Value. Each property only reads or writes its own field, which stays null until set.
 */
#pragma warning disable 1591


namespace Org.Aspectj.Lang.Annotation
{
	[global::Android.Runtime.Annotation ("org.aspectj.lang.annotation.After")]
	public class AfterAttribute : global::System.Attribute {
		/// <summary>
		/// Hidden from the debugger so inspection shows the properties instead.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string valueText;

		public AfterAttribute ()
		{
		}

		[global::Android.Runtime.Register ("argNames")]
		public string ArgNames {
			get { return argNames; }
			set { argNames = value; }
		}

		[global::Android.Runtime.Register ("value")]
		public string Value {
			get { return valueText; }
			set { valueText = value; }
		}
	}

}
#pragma warning restore 1591
