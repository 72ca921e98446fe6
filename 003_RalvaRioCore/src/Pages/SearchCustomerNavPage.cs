/*
 * Derives from the customer search page without adding anything, so it shows the same search page
 * and behaviour under a separate type.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util;
using RalvaRio.Util.Pages;
using Xamarin.Forms;
using RalvaRio.Util.PageInterfaces;
using FreshMvvm;
using RalvaRio.Core.PageComponents;
using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Core.PageModels;
using RalvaRio.Util.Helpers;
using Plugin.DeviceInfo;
using Plugin.DeviceInfo.Abstractions;

namespace RalvaRio.Core.Pages
{
    public class SearchCustomerNavPage : SearchCustomerPage
    {
        public SearchCustomerNavPage() {
        }
    }
}
