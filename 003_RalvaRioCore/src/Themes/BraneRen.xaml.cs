/*
 * Resource dictionary selected for the BraneRen theme type, filled from its XAML.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.Themes
{
    public partial class BraneRen : ResourceDictionary
    {
        #region Constructor

        public BraneRen()
        {
            
            InitializeComponent();
        }

        #endregion
    }
}
