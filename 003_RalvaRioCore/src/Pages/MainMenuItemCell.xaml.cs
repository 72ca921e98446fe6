/*
 * Code-behind for a StackLayout used as a main menu item cell.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public partial class MainMenuItemCell : StackLayout
    {
        public MainMenuItemCell()
        {
            InitializeComponent();
        }
	}
}
