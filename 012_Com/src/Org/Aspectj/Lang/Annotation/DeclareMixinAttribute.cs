/*
 * Declares a .NET attribute for the Java annotation named in its AnnotationAttribute, pairing an
 * array of Java class handles under the Java name interfaces with a string under value. Both start
 * null from the parameterless constructor and are independent, and nothing ties the array's
 * contents to the string or checks either.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareMixin']/attribute[@name='interfaces']"
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareMixin']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.DeclareMixin")]
	public class DeclareMixinAttribute : global::System.Attribute
	{

		public DeclareMixinAttribute () {}

		/// <summary>
		/// Holds the array reference itself, so later changes to the array's elements show through
		/// Interfaces.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Java.Lang.Class[] interfaces;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareMixin']/attribute[@name='interfaces']"
		[global::Android.Runtime.RegisterAttribute ("interfaces")]
		public global::Java.Lang.Class[] Interfaces {
			get {
				return interfaces;
			}
			set {
				this.interfaces = value;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareMixin']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				return value;
			}
			set {
				// this. selects the field over the setter's parameter.
				this.value = value;
			}
		}
	}
}
