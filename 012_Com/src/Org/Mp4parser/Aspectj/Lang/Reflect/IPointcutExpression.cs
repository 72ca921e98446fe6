/*
 * Binds the Java PointcutExpression interface, whose single method AsString returns the expression
 * as a Java String mapped to string.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/PointcutExpression", "", "Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutExpressionInvoker")]
	public interface IPointcutExpression : IJavaObject, IDisposable
	{
		[Register ("asString", "()Ljava/lang/String;", "GetAsStringHandler:Org.Mp4parser.Aspectj.Lang.Reflect.IPointcutExpressionInvoker, IsoParser")]
		string AsString ();
	}
}
