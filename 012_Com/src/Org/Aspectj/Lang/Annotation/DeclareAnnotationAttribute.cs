/*
 * Declares a .NET attribute for the Java annotation named in its AnnotationAttribute, holding that
 * annotation's single value member as a string. The parameterless constructor leaves it null, and
 * the property stores and returns it unchanged.
 */
using Android.Runtime;

using System;


namespace Org.Aspectj.Lang.Annotation
{
	// Metadata.xml XPath attribute surface area
	//   path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareAnnotation']/attribute[@name='value']"
	[global::Android.Runtime.AnnotationAttribute("org.aspectj.lang.annotation.DeclareAnnotation")]
	public class DeclareAnnotationAttribute : global::System.Attribute
	{

		public DeclareAnnotationAttribute () {}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		string value;
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/annotation[@name='DeclareAnnotation']/attribute[@name='value']"
		[global::Android.Runtime.RegisterAttribute ("value")]
		public string Value {
			get {
				// No parameter exists in a getter, so value is the field.
				return value;
			}
			set {
				this.value = value;
			}
		}
	}
}
