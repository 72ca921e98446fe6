/*
 * Tags the scanner grid with a fixed AutomationId so UI tests can locate it.
 */
using Xamarin.Forms;

namespace RalvaRio.Controls
{
    public partial class BarCodeScanner : Grid
    {
        public BarCodeScanner()
        {
            InitializeComponent();

            this.AutomationId = "BarCodeScannerContainer";
        }
    }
}
