/*
 * Declares a .NET attribute that the Android.Runtime.Annotation marker ties to a Java annotation
 * name, carrying two string settings whose Register names match that annotation's members.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Org.Aspectj.Lang.Annotation {
	[global::Android.Runtime.Annotation ("org.aspectj.lang.annotation.Pointcut")]
	public class PointcutAttribute : global::System.Attribute {

		/// <summary>
		/// Hidden from the debugger so only the ArgNames property shows.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string argNames;
		[Register ("argNames")]
		public string ArgNames {
			get { return argNames; }
			set { argNames = value; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		[Register ("value")]
		public string Value {
			get { return value; }
			// The field shares its name with the setter's implicit parameter, so "this." is
			// needed; without it the parameter would be assigned to itself.
			set { this.value = value; }
		}
	}
}
