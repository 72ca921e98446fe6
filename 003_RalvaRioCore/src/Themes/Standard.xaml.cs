/*
 * Resource dictionary selected for the Standard theme type, filled from its XAML.
 */
using Xamarin.Forms;

namespace RalvaRio.Core.Themes
{
    public partial class Standard : ResourceDictionary
    {
        #region Constructor

        public Standard()
        {
            InitializeComponent();
        }

        #endregion
    }
}
