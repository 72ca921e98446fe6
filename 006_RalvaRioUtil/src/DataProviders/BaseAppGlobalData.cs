/*
 * Holds one process-wide static page title, null until assigned.
 */
using Xamarin.Forms;

namespace RalvaRio.Util.DataProviders
{
    public class BaseAppGlobalData
    {
        public static string Current_PageTitle = null;
    }
}
