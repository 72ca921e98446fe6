using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Pages;

namespace RalvaRio.Core.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EquipmentPage : BasePage
    {
        /// <summary>
        /// Loads the XAML.
        /// </summary>
        public EquipmentPage()
        {
            InitializeComponent();
        }

        /// <summary>A row's Add and Remove hand its option to the page model's KBB methods.</summary>
        void Handle_AddClicked(object sender, System.EventArgs e)
        {
            (BindingContext as EquipmentPageModel)?.AddKBBOption((sender as BindableObject)?.BindingContext as Models.Equipment);
        }

        void Handle_RemoveClicked(object sender, System.EventArgs e)
        {
            (BindingContext as EquipmentPageModel)?.RemoveKBBOption((sender as BindableObject)?.BindingContext as Models.Equipment);
        }
    }
}
