using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Models.Logging;
using System;
using Newtonsoft.Json;

namespace RalvaRio.Core.Services
{
    public abstract class BaseService : IBaseService, IDisposable
    {
        #region Properties

        protected ILoggingService Logger { get; private set; }

        #endregion

        #region IDisposable Implementation

        public bool IsDisposed { get; protected set; }

        #endregion

        #region Constructors

        /// <summary>
        /// An override that allows the logging service to be passed in.
        /// </summary>
        /// <param name="logger"></param>
        public BaseService(ILoggingService logger)
        {
            this.Logger = logger;
        }

        /// <summary>
        /// Destructor that ensures resources are cleaned up.
        /// </summary>
        ~BaseService()
        {
            // Passing false leaves IsDisposed unchanged when only the finalizer runs.
            this.Dispose(false);
        }

        #endregion

        #region IDisposable members

        /// <summary>
        /// Public interface for Disposing the object
        /// </summary>
        public virtual void Dispose()
        {
            this.Dispose(true);
            // Cleanup has already run, so the finalizer is skipped for this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Protected method to be used by the classes that extend this base class for creating their customized cleanup process.
        /// </summary>
        /// <param name="disposing"></param>
        public virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing once the object is marked disposed.
            if (!this.IsDisposed)
            {
                if (disposing)
                {

                    // Only an explicit dispose sets this flag. From then on, logged exceptions
                    // never raise an alert.
                    this.IsDisposed = true;
                }
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Functionality for logging exceptions.
        /// Added a check to look for disposed object.
        /// If the object is Disposed and exceptionInfo was set to ShowAlert = true, we need to set ShowAlert = false.
        /// </summary>
        /// <param name="exceptionInfo">The exception object to log</param>
        protected virtual void LogException(ExceptionLoggingInfo exceptionInfo)
        {
            if (this.IsDisposed)
            {
                // A disposed service still logs, but its alert is suppressed.
                exceptionInfo.ShowAlert = false;
            }
            // Recorded in both states, so the log shows whether the object was disposed.
            exceptionInfo.IsObjectDisposed = this.IsDisposed;
            this.Logger.LogException<ExceptionLoggingInfo>(exceptionInfo);
        }

        #endregion
    }
}
