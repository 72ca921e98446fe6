using System;
using System.Linq;
using System.Reflection;
using RalvaRio.Tests.Core.Services;
using RalvaRio.Tests.Util;
using RalvaRio.Util.ServiceInterfaces;
using Xamarin.Forms;
using Xunit;

namespace RalvaRio.Tests.Core
{
    [Collection(nameof(ServiceFake))]
    public class ViewsTests
    {
        /// <summary>
        /// Forms reads the XAML when a page or component is built, not when it is compiled: each
        /// of Core's and Controls' pages and components with XAML must load it.
        /// </summary>
        [Fact]
        public void EveryPageAndComponentLoadsItsXaml()
        {
            FormsTestPlatform.Init();
            ServiceFake.Handlers.Clear();
            ServiceFake.Register<IClientService>();
            ServiceFake.Register<INavigationService>();
            ServiceFake.Register<IPermissionService>();
            var views = new[] { typeof(RalvaRio.Core.Pages.SearchCustomerPage).Assembly, typeof(RalvaRio.Controls.ExtendedPicker).Assembly }
                .SelectMany(assembly => assembly.GetTypes())
                .Where(type => typeof(VisualElement).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters
                    && type.GetConstructor(Type.EmptyTypes) != null
                    && type.GetMethod("InitializeComponent", BindingFlags.NonPublic | BindingFlags.Instance) != null);

            foreach (var view in views)
            {
                var exception = Record.Exception(() => Activator.CreateInstance(view));
                Assert.True(exception == null, view.FullName + ": " + exception?.GetBaseException().Message);
            }
        }
    }
}
