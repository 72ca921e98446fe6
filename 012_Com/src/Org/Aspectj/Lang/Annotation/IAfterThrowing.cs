/*
 * Binds the AfterThrowing Java annotation with four string elements: ArgNames, Pointcut, Throwing
 * and Value. Each one is a no-argument Java method returning java.lang.String, reached through its
 * own connector handler on the invoker type in the IsoParser assembly.
 */
using System;
using Android.Runtime;

namespace Org.Aspectj.Lang.Annotation {
	/// <summary>
	/// Annotation elements are only read, so every member here is a parameterless method. The
	/// invoker named in the third argument wraps the Java annotation object.
	/// </summary>
	[Register ("org/aspectj/lang/annotation/AfterThrowing", "", "Org.Aspectj.Lang.Annotation.IAfterThrowingInvoker")]
	public interface IAfterThrowing : 
			global::Java.Lang.Annotation.IAnnotation,
			IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterThrowing']/method[@name='argNames' and count(parameter)=0]"
		[Register ("argNames", "()Ljava/lang/String;", "GetArgNamesHandler:Org.Aspectj.Lang.Annotation.IAfterThrowingInvoker, IsoParser")]
		string ArgNames ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterThrowing']/method[@name='pointcut' and count(parameter)=0]"
		[Register ("pointcut", "()Ljava/lang/String;", "GetPointcutHandler:Org.Aspectj.Lang.Annotation.IAfterThrowingInvoker, IsoParser")]
		string Pointcut ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterThrowing']/method[@name='throwing' and count(parameter)=0]"
		[Register ("throwing", "()Ljava/lang/String;", "GetThrowingHandler:Org.Aspectj.Lang.Annotation.IAfterThrowingInvoker, IsoParser")]
		string Throwing ();

		// Metadata.xml XPath method reference: path="/api/package[@name='org.aspectj.lang.annotation']/interface[@name='AfterThrowing']/method[@name='value' and count(parameter)=0]"
		[Register ("value", "()Ljava/lang/String;", "GetValueHandler:Org.Aspectj.Lang.Annotation.IAfterThrowingInvoker, IsoParser")]
		string Value ();

	}
}
