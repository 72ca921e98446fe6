/*
 * Binds the DeclareAnnotation Java annotation, whose one element, Value, returns a
 * java.lang.String.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Lang.Annotation {
	/// <summary>
	/// Annotation instances are Java objects wrapped by IDeclareAnnotationInvoker.
	/// </summary>
	[Register ("org/aspectj/lang/annotation/DeclareAnnotation", "", "Org.Aspectj.Lang.Annotation.IDeclareAnnotationInvoker")]
	public interface IDeclareAnnotation : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='DeclareAnnotation']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Lang.Annotation.IDeclareAnnotationInvoker, IsoParser")]
		string Value ();

	}
}
