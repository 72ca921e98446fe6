/*
 * Binds the Java Pointcut reflection interface. It exposes a pointcut's name, declaring type,
 * modifiers, expression, and its parameter names and types, each routed through an
 * IPointcutInvoker handler named in the Register attributes.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/Pointcut", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutInvoker")]
	public interface IPointcut : IJavaObject, IDisposable
	{

		IAjType DeclaringType {
			[Register ("getDeclaringType", "()Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetDeclaringTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutInvoker, IsoParser")] get;
		}

		int Modifiers {
			[Register ("getModifiers", "()I", "GetGetModifiersHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutInvoker, IsoParser")] get;
		}

		string Name {
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutInvoker, IsoParser")] get;
		}

		IPointcutExpression PointcutExpression {
			[Register ("getPointcutExpression", "()Lorg/mp4parser/aspectj/lang/reflect/PointcutExpression;", "GetGetPointcutExpressionHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutInvoker, IsoParser")] get;
		}

		/// <summary>
		/// Parameter names come back as a plain string array, separate from the AjType array
		/// returned by GetParameterTypes.
		/// </summary>
		[Register ("getParameterNames", "()[Ljava/lang/String;", "GetGetParameterNamesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutInvoker, IsoParser")]
		string[] GetParameterNames ();

		[Register ("getParameterTypes", "()[Lorg/mp4parser/aspectj/lang/reflect/AjType;", "GetGetParameterTypesHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutInvoker, IsoParser")]
		IAjType[] GetParameterTypes ();
	}
}
