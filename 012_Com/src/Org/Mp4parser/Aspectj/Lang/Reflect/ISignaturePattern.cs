/*
 * Binds the Java SignaturePattern interface, whose single AsString method returns the pattern as
 * text through ISignaturePatternInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/SignaturePattern", "", "Org.Mp4parser.Aspectj.Lang.Reflect.ISignaturePatternInvoker")]
	public interface ISignaturePattern : IJavaObject, IDisposable
	{
		[Register ("asString", "()Ljava/lang/String;", "GetAsStringHandler:Org.Mp4parser.Aspectj.Lang.Reflect.ISignaturePatternInvoker, IsoParser")]
		string AsString ();
	}
}
