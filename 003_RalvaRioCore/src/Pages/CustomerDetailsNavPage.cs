/*
 * Adds no behaviour of its own; it is CustomerDetailsPage under another type name.
 */
using RalvaRio.Core.PageModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.Pages
{
    public class CustomerDetailsNavPage : CustomerDetailsPage
    {
        public CustomerDetailsNavPage()
        {
        }
    }
}
