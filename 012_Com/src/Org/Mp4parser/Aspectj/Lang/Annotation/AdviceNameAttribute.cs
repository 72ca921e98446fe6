/*
 * Holds one string, null until set, for the Java annotation named below.
 */
namespace Org.Mp4parser.Aspectj.Lang.Annotation {
	[global::Android.Runtime.AnnotationAttribute ("org.mp4parser.aspectj.lang.annotation.AdviceName")]

	public class AdviceNameAttribute : global::System.Attribute {

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string valueText;
		public AdviceNameAttribute ()
		{
		}


		[global::Android.Runtime.Register ("value")]
		public string Value {
			get { return valueText; }
			set { valueText = value; }
		}

	}

}
