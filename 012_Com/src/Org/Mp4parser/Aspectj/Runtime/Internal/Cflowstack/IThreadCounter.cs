/*
 * Binds the Java ThreadCounter interface used by the cflow stack runtime: Inc and Dec adjust a
 * counter, IsNotZero reads it, and RemoveThreadCounter is a separate void call. All four members
 * are routed through IThreadCounterInvoker.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack
{
	[Register ("org/mp4parser/aspectj/runtime/internal/cflowstack/ThreadCounter", "", "Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadCounterInvoker")]
	public interface IThreadCounter : IJavaObject, IDisposable
	{
		bool IsNotZero {
			[Register ("isNotZero", "()Z", "GetIsNotZeroHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadCounterInvoker, IsoParser")] get;
		}

		/// <summary>
		/// Dec and Inc take no arguments and return void under the ()V signature, so IsNotZero is
		/// the only way to read the counter through this interface.
		/// </summary>
		[Register ("dec", "()V", "GetDecHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadCounterInvoker, IsoParser")]
		void Dec ();

		[Register ("inc", "()V", "GetIncHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadCounterInvoker, IsoParser")]
		void Inc ();

		[Register ("removeThreadCounter", "()V", "GetRemoveThreadCounterHandler:Org.Mp4parser.Aspectj.Runtime.Internal.Cflowstack.IThreadCounterInvoker, IsoParser")]
		void RemoveThreadCounter ();
	}
}
