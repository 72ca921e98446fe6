/*
 * Declares a .NET attribute standing for the Java annotation named in its AnnotationAttribute.
 * That annotation's value member is held as an unchecked string property that stays null until
 * assigned.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='Aspect']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.Aspect")]
	public class AspectAttribute : global::System.Attribute
	{

		public AspectAttribute () {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='Aspect']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				return value;
			}
			set {
				// Here value is the setter's implicit parameter, so this. is what reaches the
				// field.
				this.value = value;
			}
		}
	}
}
