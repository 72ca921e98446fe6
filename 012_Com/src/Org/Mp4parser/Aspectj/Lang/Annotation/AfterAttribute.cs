/*
 * Holds two independent strings for the Java annotation named below. Each string is stored in its
 * own field, stays null until assigned, and is mapped to a Java member name by Register.
 */
namespace Org.Mp4parser.Aspectj.Lang.Annotation {
	[global::Android.Runtime.AnnotationAttribute ("org.mp4parser.aspectj.lang.annotation.After")]

	public class AfterAttribute : global::System.Attribute {

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string valueText;
		public AfterAttribute ()
		{
		}


		/// <summary>
		/// The setter accepts any string, including null, without checking.
		/// </summary>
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
