/*
 * Binds the AdviceName Java annotation, whose one element, Value, returns a string.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Lang.Annotation {
	/// <summary>
	/// Annotation instances are Java objects wrapped by IAdviceNameInvoker.
	/// </summary>
	[Register ("org/aspectj/lang/annotation/AdviceName", "", "Org.Aspectj.Lang.Annotation.IAdviceNameInvoker")]
	public interface IAdviceName : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AdviceName']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Lang.Annotation.IAdviceNameInvoker, IsoParser")]
		string Value ();

	}
}
