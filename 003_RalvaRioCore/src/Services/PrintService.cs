/*
 * Forwards each Print call to a newly resolved platform IPrintService instance.
 */
using Xamarin.Forms;
using RalvaRio.Util.ServiceInterfaces;

namespace RalvaRio.Core.Services
{
    public class PrintService : IPrintService
    {
        public void Print(string text)
        {
            DependencyService.Get<IPrintService>(DependencyFetchTarget.NewInstance).Print(text);
        }
    }
}
