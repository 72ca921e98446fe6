// Stand-in for Android's main looper: the app's main (UI) thread with its message queue. The activity's
// life cycle, the screen and every command run on it; what the app's code awaits there comes back to it, as
// Xamarin.Android's synchronization context posts to the looper.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;

namespace AndroidHost
{
    sealed class MainLooper : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly Thread thread;
        readonly Stopwatch sinceLastMessage = Stopwatch.StartNew();
        int runningOperations;
        bool handling;

        public MainLooper()
        {
            thread = new Thread(Loop) { Name = "main", IsBackground = true };
            thread.Start();
        }

        // Runs after each message that the app's work handled.
        public Action Handled { get; set; }

        // What the app threw on the main thread and nothing caught (Android would show "the app has stopped").
        public ConcurrentQueue<Exception> Uncaught { get; } = new ConcurrentQueue<Exception>();

        // Once the app's process has ended, what its threads still post is dropped, as on a dead looper.
        public override void Post(SendOrPostCallback callback, object state)
        {
            if (!queue.IsAddingCompleted)
                queue.Add((callback, state));
        }

        public override void Send(SendOrPostCallback callback, object state)
        {
            if (Thread.CurrentThread == thread)
                callback(state);
            else
                Invoke(() => callback(state));
        }

        // An async void method of the app started or ended on this thread.
        public override void OperationStarted() { Interlocked.Increment(ref runningOperations); }
        public override void OperationCompleted() { Interlocked.Decrement(ref runningOperations); }

        public void Invoke(Action action) { Invoke<object>(() => { action(); return null; }); }

        public T Invoke<T>(Func<T> function)
        {
            T result = default;
            Exception thrown = null;
            using var done = new ManualResetEventSlim();
            Post(state =>
            {
                try { result = function(); }
                catch (Exception exception) { thrown = exception; }
                finally { done.Set(); }
            }, null);
            done.Wait();
            if (thrown != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(thrown).Throw();
            return result;
        }

        // Lets the work the app queued run: returns when the queue has been empty for the quiet time and, when
        // asked, no async method of the app is still running (unless it waits for the user's answer), or at the limit.
        public bool Settle(TimeSpan quiet, TimeSpan limit, bool untilOperationsEnd, Func<bool> waitsForUser)
        {
            var elapsed = Stopwatch.StartNew();
            while (elapsed.Elapsed < limit)
            {
                var idle = queue.Count == 0 && !handling && sinceLastMessage.Elapsed >= quiet;
                if (idle && (!untilOperationsEnd || Volatile.Read(ref runningOperations) <= 0 || Invoke(waitsForUser)))
                    return true;
                Thread.Sleep(10);
            }
            return false;
        }

        public void Quit() { queue.CompleteAdding(); }

        void Loop()
        {
            SetSynchronizationContext(this);
            foreach (var (callback, state) in queue.GetConsumingEnumerable())
            {
                handling = true;
                try
                {
                    callback(state);
                    Handled?.Invoke();
                }
                catch (Exception exception) { Uncaught.Enqueue(exception); }
                finally
                {
                    handling = false;
                    sinceLastMessage.Restart();
                }
            }
        }
    }
}
