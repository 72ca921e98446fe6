/*
 * Binds the Aspect Java annotation, whose one element, Value, returns a string.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Lang.Annotation {
	/// <summary>
	/// Annotation instances are Java objects wrapped by IAspectInvoker.
	/// </summary>
	[Register ("org/aspectj/lang/annotation/Aspect", "", "Org.Aspectj.Lang.Annotation.IAspectInvoker")]
	public interface IAspect : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='Aspect']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Lang.Annotation.IAspectInvoker, IsoParser")]
		string Value ();

	}
}
