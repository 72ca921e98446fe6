/*
 * Binds the Java DeclareSoft reflection interface, which exposes the declaring type, the pointcut
 * expression it applies to, and the exception type it softens. Each getter is mapped by its
 * Register attribute to a Java method and a handler on IDeclareSoftInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/DeclareSoft", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareSoftInvoker")]
	public interface IDeclareSoft : IJavaObject, IDisposable
	{
		IAjType DeclaringType {
			[Register ("getDeclaringType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetDeclaringTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareSoftInvoker, IsoParser")] get;
		}

		IPointcutExpression PointcutExpression {
			[Register ("getPointcutExpression", "()Lorg/mp4parser/aspectj/lang/reflect/PointcutExpression;", "GetGetPointcutExpressionHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareSoftInvoker, IsoParser")] get;
		}

		/// <summary>
		/// This is typed as IAjType rather than java.lang.Class, which matches the AjType return in
		/// its JNI signature.
		/// </summary>
		IAjType SoftenedExceptionType {
			[Register ("getSoftenedExceptionType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetSoftenedExceptionTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IDeclareSoftInvoker, IsoParser")] get;
		}
	}
}
