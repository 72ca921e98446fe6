/*
 * Binds the Java TypePatternBasedPerClause interface, which exposes its type pattern. Here it
 * extends IJavaObject and IDisposable directly, not IPerClause.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/TypePatternBasedPerClause", "", "Org.Mp4parser.Aspectj.Lang.Reflect.ITypePatternBasedPerClauseInvoker")]
	public interface ITypePatternBasedPerClause : IJavaObject, IDisposable
	{
		ITypePattern TypePattern {
			[Register ("getTypePattern", "()Lorg/mp4parser/aspectj/lang/reflect/TypePattern;", "GetGetTypePatternHandler:Org.Mp4parser.Aspectj.Lang.Reflect.ITypePatternBasedPerClauseInvoker, IsoParser")] get;
		}
	}
}
