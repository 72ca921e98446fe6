/*
 * Runs or schedules actions on the UI thread or the thread pool, and blocks on async work.
 * Initialize must be given the main thread's managed id before IsOnMainThread or
 * InvokeOnMainThread can tell threads apart.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Util.Helpers
{
    public static class ThreadHelper
    {
        public static int MainThreadId { get; private set; }

        public static void Initialize(int mainThreadId)
        {
            MainThreadId = mainThreadId;
        }

        /// <summary>
        /// Compares against the id stored by Initialize, which is 0 until then.
        /// </summary>
        public static bool IsOnMainThread => Environment.CurrentManagedThreadId == MainThreadId;

        /// <summary>
        /// With no delay, it runs inline when already on the main thread and queues otherwise. With
        /// a delay in milliseconds, it always queues after waiting on a pool thread.
        /// </summary>
        public static void InvokeOnMainThread(Action action, int delay = 0)
        {
            if (delay == 0)
            {
                if (IsOnMainThread)
                {
                    action();
                    return;
                }

                Device.BeginInvokeOnMainThread(action);
                return;
            }

            Task.Run(async () =>
            {
                await Task.Delay(delay);
                Device.BeginInvokeOnMainThread(action);
            });
        }

        /// <summary>
        /// With no delay the action runs inline on the caller. With a delay it runs on a
        /// thread-pool thread, so it may not touch UI objects.
        /// </summary>
        public static void Invoke(Action action, int delay = 0)
        {
            if (delay == 0)
            {
                action();
                return;
            }

            Task.Run(async () =>
            {
                await Task.Delay(delay);
                action();
            });
        }

        /// <summary>
        /// Blocks the caller until the task finishes. A failure surfaces as an AggregateException
        /// from Wait.
        /// </summary>
        public static void Wait(Func<Task> func)
        {
            Task.Run(func).Wait();
        }

        /// <summary>
        /// Returns the finished task's result. A faulted task throws from Wait before Result is
        /// read.
        /// </summary>
        public static T Wait<T>(Func<Task<T>> func) where T : class
        {
            Task<T> t = Task.Run(func);
            t.Wait();
            return t.Result;
        }
    }
}
