using System;
using System.Threading.Tasks;
using Com.Valridex.Acuantcommon;
using Com.Valridex.Acuantcommon.Model;
using Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks;
using Java.Lang;

namespace Com.Briretec.Syvavo.Droid.Bridge.Backgroundtasks
{
    public partial class ValridexTokenService
    {
        /// <summary>
        /// Wraps the Java callback in a task that never faults: a failure completes it with "Error:
        /// " plus the response code instead of a token. The Java task reports to the listener given
        /// to its constructor, so the task is made here with the wrapping listener.
        /// </summary>
        public static Task<string> Execute(Credential credential)
        {
            var tcs = new TaskCompletionSource<string>();
            new ValridexTokenService(credential, new ValridexTokenServiceListener(tcs)).Execute();
            return tcs.Task;
        }
    }
    class ValridexTokenServiceListener : Java.Lang.Object, IValridexTokenServiceListener
    {
        private TaskCompletionSource<string> _tcs;

        public ValridexTokenServiceListener(TaskCompletionSource<string> tcs)
        {
            _tcs = tcs;
        }
        public void OnFail(int p0)
        {
            _tcs.SetResult(string.Format("Error: {0}", p0));
        }

        public void OnSuccess(string p0)
        {
            _tcs.SetResult(p0);
        }
    }
}
