/*
 * Wraps a delegate as a Xamarin.Forms Command whose Execute and CanExecute call back into this
 * instance, so every tap goes through ExecuteAsync. ExecuteAsync applies the interlock and
 * connectivity checks, then logging, then the run. The running field holds the latest run's task
 * and is replaced before each run, so IsRunning, the interlock and the queue all read the same
 * state. Every public constructor funnels into the private one, which wires the base Command to
 * this instance through a Runner.
 */
using System;
using System.Threading.Tasks;
using Plugin.Connectivity;
using RalvaRio.Util.ClassInterfaces.Logging;
using RalvaRio.Util.Models;
using RalvaRio.Util.Models.Logging;
using Xamarin.Forms;

namespace RalvaRio.Util.Helpers
{
    /// <summary>
    /// A command that checks the network before it runs, can log its use, and can refuse or
    /// queue taps while it is still running.
    /// - usesConnectivity: without a connection the command does not run and a network
    ///   connectivity event (with its alert) is logged instead.
    /// - trackEvent: each run is logged under the command's name (the method's name when none
    ///   is given); a parameter that is an ILogItem gives the event its value.
    /// - commandHasInterlock: CanExecute is false while a run is under way, and taps are ignored.
    /// - queueCommand: a tap during a run waits for it and then runs.
    /// - swallowException: an exception of the run is logged and not thrown on.
    /// </summary>
    public class ExtendedCommand : Command
    {
        /// <summary>
        /// The base constructor needs its delegates before this instance exists. Its lambdas
        /// capture a Runner, whose Command field is set in the constructor body, and reach this
        /// instance through it.
        /// </summary>
        private sealed class Runner
        {
            public ExtendedCommand Command;
        }

        private readonly Func<object, Task> execute;
        private readonly Func<object, bool> canExecute;
        private readonly string commandName;
        private readonly bool usesConnectivity;
        private readonly bool trackEvent;
        private readonly bool commandHasInterlock;
        private readonly bool queueCommand;
        private readonly bool swallowException;
        private readonly CustomEventLoggingInfo amplitudeEvent;
        /// <summary>
        /// Starts completed, so the first tap is not blocked and a queued first run does not wait.
        /// </summary>
        private Task running = Task.CompletedTask;

        public bool IsRunning => !running.IsCompleted;

        /// <summary>
        /// Here canExecute takes no parameter, and a null one counts as true. Only the connectivity
        /// check is on.
        /// </summary>
        public ExtendedCommand(Action execute, Func<bool> canExecute)
            : this(new Runner(), Run(execute), p => canExecute?.Invoke() ?? true, execute.Method.Name, true, false, false, false, false, null)
        {
        }

        public ExtendedCommand(Action execute, string commandName, CustomEventLoggingInfo amplitudeEvent)
            : this(new Runner(), Run(execute), null, commandName ?? execute.Method.Name, true, false, false, false, false, amplitudeEvent)
        {
        }

        /// <summary>
        /// Every flag defaults to off except usesConnectivity, so a plain command still needs a
        /// network.
        /// </summary>
        public ExtendedCommand(Action execute, string commandName = null, bool usesConnectivity = true, bool trackEvent = false,
            bool commandHasInterlock = false, bool queueCommand = false, bool swallowException = false)
            : this(new Runner(), Run(execute), null, commandName ?? execute.Method.Name, usesConnectivity, trackEvent, commandHasInterlock, queueCommand, swallowException, null)
        {
        }

        public ExtendedCommand(Action<object> execute, string commandName = null, bool usesConnectivity = true, bool trackEvent = false,
            bool commandHasInterlock = false, bool queueCommand = false, bool swallowException = false)
            : this(new Runner(), p => { execute(p); return Task.CompletedTask; }, null, commandName ?? execute.Method.Name, usesConnectivity, trackEvent, commandHasInterlock, queueCommand, swallowException, null)
        {
        }

        /// <summary>
        /// The run, and with it IsRunning, lasts until the returned task completes, unlike the
        /// Action forms, which finish at once.
        /// </summary>
        public ExtendedCommand(Func<Task> execute, string commandName = null, bool usesConnectivity = true, bool trackEvent = false,
            bool commandHasInterlock = false, bool queueCommand = false, bool swallowException = false)
            : this(new Runner(), p => execute(), null, commandName ?? execute.Method.Name, usesConnectivity, trackEvent, commandHasInterlock, queueCommand, swallowException, null)
        {
        }

        protected ExtendedCommand(Func<object, Task> execute, Func<object, bool> canExecute, string commandName, bool usesConnectivity, bool trackEvent,
            bool commandHasInterlock, bool queueCommand, bool swallowException)
            : this(new Runner(), execute, canExecute, commandName, usesConnectivity, trackEvent, commandHasInterlock, queueCommand, swallowException, null)
        {
        }

        private ExtendedCommand(Runner runner, Func<object, Task> execute, Func<object, bool> canExecute, string commandName, bool usesConnectivity,
            bool trackEvent, bool commandHasInterlock, bool queueCommand, bool swallowException, CustomEventLoggingInfo amplitudeEvent)
            : base(p => runner.Command.Start(p), p => runner.Command.CanRun(p))
        {
            runner.Command = this;
            this.execute = execute;
            this.canExecute = canExecute;
            this.commandName = commandName;
            this.usesConnectivity = usesConnectivity;
            this.trackEvent = trackEvent;
            this.commandHasInterlock = commandHasInterlock;
            this.queueCommand = queueCommand;
            this.swallowException = swallowException;
            this.amplitudeEvent = amplitudeEvent;
        }

        protected static Func<object, Task> Run(Action execute) => p =>
        {
            execute();
            return Task.CompletedTask;
        };

        /// <summary>
        /// With the interlock on, this is false during a run. Otherwise the given canExecute
        /// decides, and without one it is true.
        /// </summary>
        private bool CanRun(object parameter)
            => !(commandHasInterlock && IsRunning) && (canExecute?.Invoke(parameter) ?? true);

        /// <summary>
        /// Execute cannot be awaited, so this starts ExecuteAsync and returns. An exception that is
        /// not swallowed is raised on the synchronization context.
        /// </summary>
        private async void Start(object parameter) => await ExecuteAsync(parameter);

        /// <summary>Runs the command as a tap would, and completes when the run does.</summary>
        public async Task ExecuteAsync(object parameter)
        {
            // A tap during a run is dropped only with the interlock on and no queue. Without the
            // interlock a second tap runs alongside the first.
            if (IsRunning && commandHasInterlock && !queueCommand)
                return;

            // This check comes before the logging and before running is replaced, so a refused tap
            // leaves only the connectivity event.
            if (usesConnectivity && !CrossConnectivity.Current.IsConnected)
            {
                ServiceHelper.LoggingService.LogEvent(new AppEventLoggingInfo(AppEventLoggingInfo.EventTypes.NetworkConnectivityProblem,
                    new AlertMessage("Network Connectivity", Constants.Logging.ExceptionMessages.NetworkException)));
                return;
            }

            if (trackEvent)
            {
                ServiceHelper.LoggingService.LogEvent(parameter is ILogItem logItem
                    ? new ExtendedCommandLoggingInfo(commandName, logItem)
                    : new ExtendedCommandLoggingInfo(commandName));
            }
            if (amplitudeEvent != null)
                ServiceHelper.LoggingService.LogEvent(amplitudeEvent);

            // The new task replaces running before any await, so a tap arriving meanwhile sees it.
            // With queueCommand each run waits on the one before: for taps A, B and C in quick
            // succession, B awaits A and C awaits B.
            var previous = running;
            var completion = new TaskCompletionSource<bool>();
            running = completion.Task;
            // Raising CanExecuteChanged here lets bound controls disable at once.
            if (commandHasInterlock)
                ChangeCanExecute();
            try
            {
                if (queueCommand)
                    await previous;
                await execute(parameter);
            }
            catch (Exception e) when (swallowException)
            {
                // The exception is caught and logged only when swallowException is set. Otherwise
                // the filter fails and it propagates after finally has run.
                ServiceHelper.LoggingService.LogException(new ExceptionLoggingInfo(e, ServiceHelper.LoggingService.CallerFullName(GetType(), commandName), null, false));
            }
            finally
            {
                // Completing in finally releases queued runs and clears IsRunning even when the
                // run throws.
                completion.SetResult(true);
                if (commandHasInterlock)
                    ChangeCanExecute();
            }
        }
    }

    /// <summary>An ExtendedCommand whose runs take a parameter of type T.</summary>
    public class ExtendedCommand<T> : ExtendedCommand
    {
        /// <summary>
        /// canExecute receives the cast parameter, and a null one counts as true.
        /// </summary>
        public ExtendedCommand(Action<T> execute, Func<T, bool> canExecute)
            : base(Run(execute), p => canExecute?.Invoke(Cast(p)) ?? true, execute.Method.Name, true, false, false, false, false)
        {
        }

        public ExtendedCommand(Action<T> execute, string commandName = null, bool usesConnectivity = true, bool trackEvent = false,
            bool commandHasInterlock = false, bool queueCommand = false, bool swallowException = false)
            : base(Run(execute), null, commandName ?? execute.Method.Name, usesConnectivity, trackEvent, commandHasInterlock, queueCommand, swallowException)
        {
        }

        /// <summary>
        /// Resolves to the base ExtendedCommand(Action, ...) with every default, so the action
        /// ignores the parameter.
        /// </summary>
        public ExtendedCommand(Action execute)
            : base(execute)
        {
        }

        private static Func<object, Task> Run(Action<T> execute) => p =>
        {
            execute(Cast(p));
            return Task.CompletedTask;
        };

        /// <summary>
        /// Any parameter that is not a T, including null, becomes default(T). For example,
        /// ExtendedCommand&lt;int&gt; given "5" runs with 0.
        /// </summary>
        private static T Cast(object parameter) => parameter is T value ? value : default(T);
    }
}
