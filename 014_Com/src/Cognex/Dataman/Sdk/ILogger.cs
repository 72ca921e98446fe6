using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Cognex.Dataman.Sdk
{
    /// <summary>
    /// The logger that a system connector writes to. Its members are not bound.
    /// </summary>
    [Register("com/cognex/dataman/sdk/ILogger", "", "Com.Cognex.Dataman.Sdk.ILoggerInvoker")]
    public interface ILogger : IJavaObject, IDisposable, IJavaPeerable
    {
    }
}
