/*
 * Templated row view whose constructors load the compiled XAML, one of them first passing a parent
 * view model to the base class.
 */
using System;
using RalvaRio.Core.PageModels;
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using RalvaRio.Core.Services;
using RalvaRio.Util.Extensions;
using RalvaRio.Util.Helpers;
using FreshMvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CobuyerRow : TemplatedContentView
    {
        private bool isAnimatingButton = false;

        public CobuyerRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the parent view model and runs before InitializeComponent
        /// loads the XAML.
        /// </summary>
        public CobuyerRow(object ParentViewModel)
        : base(ParentViewModel)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Overrides the binding context hook but only calls the base behaviour.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
        }

        async void Handle_Clicked(object sender, System.EventArgs e)
        {
        }

        void TapGestureRecognizer_Tapped(object sender, System.EventArgs e)
        {
        }
    }
}
