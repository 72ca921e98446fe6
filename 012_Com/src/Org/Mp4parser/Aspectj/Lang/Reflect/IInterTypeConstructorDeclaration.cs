/*
 * Extends the inter-type declaration binding with constructor details: exception types, parameter
 * types, and generic parameter types. Each is a no-argument Java call that returns an array,
 * routed through IInterTypeConstructorDeclarationInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/InterTypeConstructorDeclaration", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeConstructorDeclarationInvoker")]
	public interface IInterTypeConstructorDeclaration : IInterTypeDeclaration
	{
		[Register ("getExceptionTypes", "()[Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetExceptionTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeConstructorDeclarationInvoker, IsoParser")]
		IAjType[] GetExceptionTypes ();

		/// <summary>
		/// This returns java.lang.reflect.Type values, which can carry generic information, whereas
		/// GetParameterTypes returns AjType wrappers for the same parameters.
		/// </summary>
		[Register ("getGenericParameterTypes", "()[Ljava/lang/reflect/Type;", "GetGetGenericParameterTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeConstructorDeclarationInvoker, IsoParser")]
		Java.Lang.Reflect.IType[] GetGenericParameterTypes ();

		[Register ("getParameterTypes", "()[Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetParameterTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IInterTypeConstructorDeclarationInvoker, IsoParser")]
		IAjType[] GetParameterTypes ();
	}
}
