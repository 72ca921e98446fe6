/*
 * Sets BottomInfo's Columns after the XAML loads: 1 on phones, 2 on every other idiom, and skipped
 * when BottomInfo is null.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
	public partial class VehicleHeroHeader : ContentView
	{
		public VehicleHeroHeader ()
		{
			InitializeComponent ();
			
            if(BottomInfo != null)
            {
                if (Device.Idiom == TargetIdiom.Phone)
                {
                    BottomInfo.Columns = 1;
                }
                else
                {
                    BottomInfo.Columns = 2;
                }
            }
		}
	}
}
