/*
 * Broadcasts each non-empty scanned code as a "VinScanned" MessagingCenter message; null or empty
 * codes are dropped.
 */
using RalvaRio.Util.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class VinScannerPageModel : BasePageModel
    {	
		public override void Init(object initData)
        {
            base.Init(initData);
        }
       
		public void GotCode(string code)
		{
			if (string.IsNullOrEmpty(code))
			{
				return;
			}
			MessagingCenter.Send(code, "VinScanned");
		}
    }
}
