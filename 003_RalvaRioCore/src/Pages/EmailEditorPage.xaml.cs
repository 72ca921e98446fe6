/*
 * Code-behind that builds the page's XAML content, stretches its content row, and disposes the
 * rich text control whenever the binding context stops being an EmailEditorPageModel.
 */
using System;
using RalvaRio.Controls;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;
using Xamarin.Forms;

namespace RalvaRio.Core.Pages
{
    public partial class EmailEditorPage : BasePage
    {
        private EmailEditorPageModel pageModel => BindingContext as EmailEditorPageModel;

        public EmailEditorPage()
        {
            InitializeComponent();
            BindingContextChanged += RichTextFullScreenPage_BindingContextChanged;
            ContentRowHeight = GridLength.Star;
        }

        private void RichTextFullScreenPage_BindingContextChanged(object sender, EventArgs e)
        {
            // Also true when the new context is some other type, because the "as" cast yields
            // null.
            if (pageModel == null)
            {
                RichTextControl?.Dispose();
            }
        }
    }
}
