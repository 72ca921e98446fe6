/*
 * Binds the Java SourceLocation interface, which exposes a file name, a line, a column, and the
 * enclosing java.lang.Class. Each getter is routed through ISourceLocationInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Lang.Reflect
{
	[Register ("org/mp4parser/aspectj/lang/reflect/SourceLocation", "", "Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocationInvoker")]
	public interface ISourceLocation : IJavaObject, IDisposable
	{
		int Column {
			[Register ("getColumn", "()I", "GetGetColumnHandler:Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocationInvoker, IsoParser")] get;
		}

		string FileName {
			[Register ("getFileName", "()Ljava/lang/String;", "GetGetFileNameHandler:Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocationInvoker, IsoParser")] get;
		}

		int Line {
			[Register ("getLine", "()I", "GetGetLineHandler:Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocationInvoker, IsoParser")] get;
		}

		Java.Lang.Class WithinType {
			[Register ("getWithinType", "()Ljava/lang/Class;", "GetGetWithinTypeHandler:Org.Mp4parser.Aspectj.Lang.Reflect.ISourceLocationInvoker, IsoParser")] get;
		}
	}
}
