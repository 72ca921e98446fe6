using System;
using Android.Runtime;

namespace Org.Aspectj.Internal.Lang.Annotation
{
	/// <summary>
	/// <para>Represents a declare precedence annotation.</para>
	/// </summary>
	/// <java-name>org/aspectj/internal/lang/annotation/ajcDeclarePrecedence</java-name>
	[global::Android.Runtime.Annotation("org.aspectj.internal.lang.annotation.ajcDeclarePrecedence")]
	public class AjcDeclarePrecedenceAttribute : global::System.Attribute
	{
		/// <summary>
		/// <para>The value of a declare precedence annotation is the pattern it specifies as a string.</para>
		/// </summary>
		/// <java-name>value</java-name>
		[global::Android.Runtime.Register("value")]
		public string Value
		{
			get { return this.value; }
			// The pattern is stored as one unparsed string. Nothing here checks it, and an unset
			// Value reads back as null.
			set { this.value = value; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;

		public AjcDeclarePrecedenceAttribute() : base()
		{
		}
	}
}
