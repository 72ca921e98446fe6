/*
 * Binds the Java DeclarePrecedence reflection interface so .NET code can read the type that
 * declares a precedence and its list of type patterns. Both members are routed through the
 * IDeclarePrecedenceInvoker handlers named in their Register attributes.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/DeclarePrecedence", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IDeclarePrecedenceInvoker")]
	public interface IDeclarePrecedence : IJavaObject, IDisposable
	{

		IAjType DeclaringType {
			[Register ("getDeclaringType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetDeclaringTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclarePrecedenceInvoker, IsoParser")] get;
		}

		[Register ("getPrecedenceOrder", "()[Lorg/mp4parser/aspectj/lang/reflect/TypePattern;", "GetGetPrecedenceOrderHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclarePrecedenceInvoker, IsoParser")]
		ITypePattern[] GetPrecedenceOrder ();
	}
}
