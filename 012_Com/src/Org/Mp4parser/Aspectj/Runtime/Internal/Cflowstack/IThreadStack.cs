/*
 * Binds the Java ThreadStack interface, which exposes a java.util.Stack and a void
 * RemoveThreadStack call, both through IThreadStackInvoker handlers.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack
{
	[Register ("org/mp4parser/aspectj/runtime/internal/cflowstack/ThreadStack", "", "Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadStackInvoker")]
	public interface IThreadStack : IJavaObject, IDisposable
	{
		Java.Util.Stack ThreadStack {
			[Register ("getThreadStack", "()Ljava/util/Stack;", "GetGetThreadStackHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadStackInvoker, IsoParser")] get;
		}

		/// <summary>
		/// This is a no-argument void call, with nothing returned to show its effect.
		/// </summary>
		[Register ("removeThreadStack", "()V", "GetRemoveThreadStackHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadStackInvoker, IsoParser")]
		void RemoveThreadStack ();
	}
}
