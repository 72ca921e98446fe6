/*
 * Exposes the Java AdviceName annotation to C# as an attribute with one string element, Value,
 * which starts null and is stored unchecked.
 */
#pragma warning disable 1591


namespace Org.Aspectj.Lang.Annotation
{
	[global::Android.Runtime.Annotation ("org.aspectj.lang.annotation.AdviceName")]
	public class AdviceNameAttribute : global::System.Attribute {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string valueText;

		public AdviceNameAttribute ()
		{
		}

		/// <summary>
		/// Maps this property to the Java element named value.
		/// </summary>
		[global::Android.Runtime.Register ("value")]
		public string Value {
			get { return valueText; }
			set { valueText = value; }
		}
	}

}
#pragma warning restore 1591
