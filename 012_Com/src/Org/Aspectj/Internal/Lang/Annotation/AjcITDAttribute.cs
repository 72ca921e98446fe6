using System;
using Android.Runtime;

namespace Org.Aspectj.Internal.Lang.Annotation
{
	/// <summary>
	/// <para>Represents an inter-type declaration on a privileged aspect.</para>
	/// </summary>
	/// <java-name>org/aspectj/internal/lang/annotation/ajcITD</java-name>
	[global::Android.Runtime.Annotation("org.aspectj.internal.lang.annotation.ajcITD")]
	public class AjcITDAttribute : global::System.Attribute
	{
		/// <summary>
		/// <para>Java language modifiers applying to this inter-type declaration.</para>
		/// </summary>
		/// <java-name>modifiers</java-name>
		[global::Android.Runtime.Register("modifiers")]
		public int Modifiers
		{
			// This is a bitmask of Java modifier flags combined with OR. For example, public (1)
			// plus static (8) gives 9.
			get { return this.modifiers; }
			set { this.modifiers = value; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		int modifiers;
		
		/// <summary>
		/// <para>Member name for the inter-type declaration.</para>
		/// </summary>
		/// <java-name>name</java-name>
		[global::Android.Runtime.Register("name")]
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string name;
		
		/// <summary>
		/// <para>FQN of the type the inter-type declaration applies to.</para>
		/// </summary>
		/// <java-name>targetType</java-name>
		[global::Android.Runtime.Register("targetType")]
		public string TargetType
		{
			// The name is stored exactly as given. No lookup or check is made, so a misspelled
			// type name is kept unchanged.
			get { return this.targetType; }
			set { this.targetType = value; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string targetType;

		/// <summary>
		/// With no positional constructor, all three values are given by name. Name and TargetType
		/// default to null, and Modifiers defaults to 0.
		/// </summary>
		public AjcITDAttribute() : base()
		{
		}
	}
}
