/*
 * Code-behind for the editor page: it builds the XAML layout, then sets the base page's
 * ContentRowHeight to a star GridLength.
 */
using RalvaRio.Util.Pages;
using RalvaRio.Controls;
using Xamarin.Forms;


namespace RalvaRio.Core.Pages
{
    public partial class RichTextEditorPage : BasePage
    {
        public RichTextEditorPage(): base()
        {
            InitializeComponent();

            ContentRowHeight = GridLength.Star;
        }
    }
}
