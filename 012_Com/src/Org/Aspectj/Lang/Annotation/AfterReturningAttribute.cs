/*
 * Presents the Java AfterReturning annotation as a C# attribute holding four string elements. Each
 * property reads and writes only its own field, so setting one never affects another, and any
 * element left unset stays null.
 */
#pragma warning disable 1591


namespace Org.Aspectj.Lang.Annotation
{
	[global::Android.Runtime.Annotation ("org.aspectj.lang.annotation.AfterReturning")]
	public class AfterReturningAttribute : global::System.Attribute {
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string pointcut;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string returning;
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string valueText;

		public AfterReturningAttribute ()
		{
		}

		[global::Android.Runtime.Register ("argNames")]
		public string ArgNames {
			get { return argNames; }
			set { argNames = value; }
		}

		/// <summary>
		/// Each Register string names the Java annotation element its property stands for, here
		/// pointcut.
		/// </summary>
		[global::Android.Runtime.Register ("pointcut")]
		public string Pointcut {
			get { return pointcut; }
			set { pointcut = value; }
		}

		/// <summary>
		/// Returning is kept as given, with no check against ArgNames or Pointcut.
		/// </summary>
		[global::Android.Runtime.Register ("returning")]
		public string Returning {
			get { return returning; }
			set { returning = value; }
		}

		[global::Android.Runtime.Register ("value")]
		public string Value {
			get { return valueText; }
			set { valueText = value; }
		}
	}

}
#pragma warning restore 1591
