/*
 * Binds the AfterReturning Java annotation with four string elements: ArgNames, Pointcut,
 * Returning and Value. Each one is a no-argument Java method returning java.lang.String, reached
 * through its own connector handler on the invoker type in the IsoParser assembly.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Lang.Annotation {
	/// <summary>
	/// Annotation elements are only read, so every member here is a parameterless method rather
	/// than a property with a setter. The invoker named in the third argument wraps the Java
	/// annotation object.
	/// </summary>
	[Register ("org/aspectj/lang/annotation/AfterReturning", "", "Org.Aspectj.Lang.Annotation.IAfterReturningInvoker")]
	public interface IAfterReturning : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterReturning']/method[@name='argNames' and count(parameter)=0]"
		[Register ("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Aspectj.Lang.Annotation.IAfterReturningInvoker, IsoParser")]
		string ArgNames ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterReturning']/method[@name='pointcut' and count(parameter)=0]"
		[Register ("pointcut", "()Ljava/lang/String;", "GetPointcutHandler:Org.Aspectj.Lang.Annotation.IAfterReturningInvoker, IsoParser")]
		string Pointcut ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterReturning']/method[@name='returning' and count(parameter)=0]"
		[Register ("returning", "()Ljava/lang/String;", "GetReturningHandler:Org.Aspectj.Lang.Annotation.IAfterReturningInvoker, IsoParser")]
		string Returning ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterReturning']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Lang.Annotation.IAfterReturningInvoker, IsoParser")]
		string Value ();

	}
}
