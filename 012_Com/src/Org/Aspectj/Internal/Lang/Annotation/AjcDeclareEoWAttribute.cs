using System;
using Android.Runtime;

namespace Org.Aspectj.Internal.Lang.Annotation
{
	/// <summary>
	/// <para>Represents a <code>declare error</code> or <code>declare warning</code> declaration (privileged aspects only)</para>
	/// </summary>
	/// <java-name>org/aspectj/internal/lang/annotation/ajcDeclareEoW</java-name>
	[global::Android.Runtime.Annotation("org.aspectj.internal.lang.annotation.ajcDeclareEoW")]
	public class AjcDeclareEoWAttribute : global::System.Attribute
	{
		/// <summary>
		/// <para>Message associated with this declaration.</para>
		/// </summary>
		/// <java-name>message</java-name>
		[global::Android.Runtime.Register("message")]
		public string Message
		{
			get { return this.message; }
			set { this.message = value; }
		}
		
		/// <summary>
		/// The debugger already shows this value through Message, so the field is hidden to keep it
		/// from being listed twice.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string message;
		
		/// <summary>
		/// <para>Name of the pointcut defining the join point where this declaration applies.</para>
		/// </summary>
		/// <java-name>pointcut</java-name>
		[global::Android.Runtime.Register("pointcut")]
		public string Pointcut
		{
			get { return this.pointcut; }
			set { this.pointcut = value; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string pointcut;

		/// <summary>
		/// There is only a parameterless constructor, so Message and Pointcut are set by name where
		/// the attribute is applied. Any that are left out stay null.
		/// </summary>
		public AjcDeclareEoWAttribute() : base()
		{
		}
	}
}
