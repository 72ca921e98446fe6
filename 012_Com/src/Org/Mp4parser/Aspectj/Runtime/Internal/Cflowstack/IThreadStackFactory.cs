/*
 * Binds the Java ThreadStackFactory interface, whose two getters return a ThreadCounter and a
 * ThreadStack as the IThreadCounter and IThreadStack bindings, routed through
 * IThreadStackFactoryInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack
{
	[Register ("org/mp4parser/aspectj/runtime/internal/cflowstack/ThreadStackFactory", "", "Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadStackFactoryInvoker")]
	public interface IThreadStackFactory : IJavaObject, IDisposable
	{
		/// <summary>
		/// Although these are exposed as properties, they are bound to Java getNewThreadCounter and
		/// getNewThreadStack calls, so each read goes to Java again.
		/// </summary>
		IThreadCounter NewThreadCounter {
			[Register ("getNewThreadCounter", "()Lorg/mp4parser/aspectj/runtime/internal/cflowstack/ThreadCounter;", "GetGetNewThreadCounterHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadStackFactoryInvoker, IsoParser")] get;
		}

		IThreadStack NewThreadStack {
			[Register ("getNewThreadStack", "()Lorg/mp4parser/aspectj/runtime/internal/cflowstack/ThreadStack;", "GetGetNewThreadStackHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadStackFactoryInvoker, IsoParser")] get;
		}
	}
}
