/*
 * Presents the Java AfterThrowing annotation as a C# attribute with four string elements:
 * ArgNames, Pointcut, Throwing and Value. Each is a plain property over a private field, null
 * until assigned and never validated.
 */
#pragma warning disable 1591


namespace Org.Aspectj.Lang.Annotation
{
	[global::Android.Runtime.Annotation ("org.aspectj.lang.annotation.AfterThrowing")]
	public class AfterThrowingAttribute : global::System.Attribute {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string pointcut;
		/// <summary>
		/// Like the other backing fields, this one is hidden from the debugger and reached only
		/// through the Throwing property.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string throwing;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string valueText;

		public AfterThrowingAttribute ()
		{
		}

		[global::Android.Runtime.Register ("argNames")]
		public string ArgNames {
			get { return argNames; }
			set { argNames = value; }
		}

		[global::Android.Runtime.Register ("pointcut")]
		public string Pointcut {
			get { return pointcut; }
			set { pointcut = value; }
		}

		/// <summary>
		/// Throwing is stored as given; nothing here checks it against ArgNames or Pointcut.
		/// </summary>
		[global::Android.Runtime.Register ("throwing")]
		public string Throwing {
			get { return throwing; }
			set { throwing = value; }
		}

		[global::Android.Runtime.Register ("value")]
		public string Value {
			get { return valueText; }
			set { valueText = value; }
		}
	}

}
#pragma warning restore 1591
