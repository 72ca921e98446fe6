/*
 * Binds the Java TypePattern interface, whose single AsString method returns the pattern text
 * through ITypePatternInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/TypePattern", "", "Org.Mp4parser.Aspectj.Lang.Reflect.ITypePatternInvoker")]
	public interface ITypePattern : IJavaObject, IDisposable
	{
		[Register ("asString", "()Ljava/lang/String;", "GetAsStringHandler:Org.Mp4parser.Aspectj.Lang.Reflect.ITypePatternInvoker, IsoParser")]
		string AsString ();
	}
}
