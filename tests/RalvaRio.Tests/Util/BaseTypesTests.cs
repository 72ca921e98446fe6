/*
 * Exercises the shared base types: ChangeTracker's dirty flag, SmartCollection's bulk changes, and
 * ExtendedCommand's can-execute rule, interlock, queueing, logging and exception handling. Each
 * test first runs FormsTestPlatform.Init, which also registers the recording logger that the
 * logging test reads back.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using RalvaRio.Util.Helpers;
using RalvaRio.Util.Models.Logging;
using RalvaRio.Util.PageModels;
using Xunit;

namespace RalvaRio.Tests.Util
{
    public class BaseTypesTests
    {
        public BaseTypesTests() => FormsTestPlatform.Init();

        private class Options : ChangeTracker
        {
            private decimal? downPayment;
            public decimal? DownPayment
            {
                get => downPayment;
                // TrackChanges gets the property expression and the field by ref, so it can store
                // the value, raise PropertyChanged and compare against the value kept at the last
                // Reset.
                set => TrackChanges(() => DownPayment, ref downPayment, value);
            }
        }

        [Fact]
        public void ChangeTracker_IsDirtyUntilResetOrSetBack()
        {
            var options = new Options { DownPayment = 1000 };
            // Reset makes 1000 the clean value that later settings are compared with.
            options.Reset();
            var raised = new List<string>();
            options.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            options.DownPayment = 1500;
            Assert.True(options.IsDirty);
            Assert.Contains(nameof(Options.DownPayment), raised);

            options.DownPayment = 2000;
            // Back at 1000 the tracker is clean again, even though the value changed twice in
            // between.
            options.DownPayment = 1000;
            Assert.False(options.IsDirty);

            options.DownPayment = 500;
            // Reset at 500 makes 500 the clean value without changing it.
            options.Reset();
            Assert.False(options.IsDirty);

            raised.Clear();
            options.DownPayment = 500;
            // Setting the same 500 again raises no PropertyChanged.
            Assert.Empty(raised);
        }

        [Fact]
        public void SmartCollection_EachBulkChangeGivesOneNotice()
        {
            var list = new SmartCollection<int>(new[] { 1, 2, 3, 4 });
            var notices = new List<NotifyCollectionChangedAction>();
            list.CollectionChanged += (s, e) => notices.Add(e.Action);

            // Reset takes a query over the list itself, here keeping 2 and 4.
            list.Reset(list.Where(n => n % 2 == 0));
            Assert.Equal(new[] { 2, 4 }, list);

            list.AddRange(new[] { 6, 8 });
            // InsertRange at index 1 puts 3 and 5 between 2 and 4.
            list.InsertRange(1, new[] { 3, 5 });
            Assert.Equal(new[] { 2, 3, 5, 4, 6, 8 }, list);
            list.Reset(null);

            Assert.Empty(list);
            // Each of the four bulk calls raised exactly one notice, and every one was Reset
            // rather than Add.
            Assert.Equal(Enumerable.Repeat(NotifyCollectionChangedAction.Reset, 4), notices);
        }

        [Fact]
        public void Command_CanExecuteFollowsItsRuleAndTellsTheView()
        {
            var allowed = false;
            var command = new ExtendedCommand(() => { }, () => allowed);
            var changes = 0;
            command.CanExecuteChanged += (s, e) => changes++;

            Assert.False(command.CanExecute(null));
            allowed = true;
            // CanExecute reads the rule on every call, while CanExecuteChanged is raised only by
            // ChangeCanExecute, once here.
            command.ChangeCanExecute();
            Assert.True(command.CanExecute(null));
            Assert.Equal(1, changes);
        }

        [Fact]
        public async Task Command_InterlockRefusesTapsWhileRunning_QueueRunsThemAfter()
        {
            var gate = new TaskCompletionSource<bool>();
            var runs = 0;
            var interlocked = new ExtendedCommand(async () => { runs++; await gate.Task; }, commandHasInterlock: true);

            // The first run awaits gate, so it is still in progress on the next lines.
            var first = interlocked.ExecuteAsync(null);
            Assert.False(interlocked.CanExecute(null));
            // An execute during the interlock completes without running the action, so runs stays
            // 1.
            await interlocked.ExecuteAsync(null);
            Assert.Equal(1, runs);
            gate.SetResult(true);
            await first;
            Assert.True(interlocked.CanExecute(null));

            var order = new List<int>();
            var release = new TaskCompletionSource<bool>();
            var queued = new ExtendedCommand<int>(n => order.Add(n), queueCommand: true);
            var blocking = new ExtendedCommand(async () => { order.Add(0); await release.Task; }, queueCommand: true);
            var running = blocking.ExecuteAsync(null);
            // The second execute of the same queued command waits: order holds a single 0 until
            // release is set.
            var waiting = blocking.ExecuteAsync(null);
            Assert.Equal(new[] { 0 }, order);
            release.SetResult(true);
            await Task.WhenAll(running, waiting);
            queued.Execute(5);
            // queued ran after both blocking runs had finished, appending 5 last.
            Assert.Equal(new[] { 0, 0, 5 }, order);
        }

        [Fact]
        public async Task Command_LogsItsUseAndSwallowsOnlyWhenAsked()
        {
            var tracked = new ExtendedCommand(() => { }, "SaveClicked", trackEvent: true);
            tracked.Execute(null);
            // The event name is the ExtendedCommand events constant, a dot, and the name given to
            // the command.
            Assert.Contains(FormsTestPlatform.Logger.Logged, info => info is ExtendedCommandLoggingInfo
                && info.EventName == $"{RalvaRio.Util.Helpers.Constants.Logging.Events.ExtendedCommand}.SaveClicked");

            var swallowing = new ExtendedCommand(() => throw new InvalidOperationException(), "RemoveClicked", swallowException: true);
            // swallowException lets ExecuteAsync finish normally while the exception is still
            // logged from a method ending in the command's name.
            await swallowing.ExecuteAsync(null);
            Assert.True(FormsTestPlatform.LoggedExceptionFrom("RemoveClicked"));

            var throwing = new ExtendedCommand(() => throw new InvalidOperationException());
            // Without swallowException the exception reaches the awaiting caller.
            await Assert.ThrowsAsync<InvalidOperationException>(() => throwing.ExecuteAsync(null));
        }
    }
}
