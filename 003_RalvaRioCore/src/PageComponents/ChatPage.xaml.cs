/*
 * Hosts the chat popup and ties its lifetime to the ChatPageModel bound as its context. On
 * appearing it initializes the model and scrolls the message list to the newest entry whenever the
 * message collection changes. On disappearing it reverses that initialization and disposes the
 * popup base before the base handler runs. Pressing completion on the input sends through the
 * model's send command.
 */
using Plugin.Media;
using RalvaRio.Core.DataProviders;
using RalvaRio.Core.PageComponents;
using RalvaRio.Core.PageModels;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalvaRio.Util.ServiceInterfaces;
using RalvaRio.Util.Pages;
using RalvaRio.Util.Helpers;
using RalvaRio.Core.Models;

using FreshMvvm; 

namespace RalvaRio.Core.PageComponents
{
    public partial class ChatPage : BasePopupPage
    {
        public ChatPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            ChatPageModel viewModel = this.BindingContext as ChatPageModel;

            viewModel?.Init(null);

            if (viewModel != null && viewModel.Messages != null)
            {
                // Subscribed after Init, so it watches the collection Init leaves in place. If
                // Messages is null at that point, auto-scroll is never set up.
                viewModel.Messages.CollectionChanged += (sender, e) =>
                {
                    // Guards against an empty collection, for example after a clear, where
                    // indexing Count - 1 would fail.
                    if (viewModel.Messages?.Count > 0)
                    {
                        Message lastEntry = viewModel.Messages[viewModel.Messages.Count - 1];
                        this.MessagesListView.ScrollTo(lastEntry, ScrollToPosition.End, true);
                    }
                };
            }
        }

        protected override void OnDisappearing()
        {
            ChatPageModel viewModel = this.BindingContext as ChatPageModel;

            // ReverseInit runs only when a model with a message collection is bound. Disposal
            // below happens either way.
            if (viewModel != null && viewModel.Messages != null)
                viewModel.ReverseInit(null);

            base.Dispose(0, null);

            base.OnDisappearing();
        }

        void Handle_Completed(object sender, System.EventArgs e)
        {
            ChatPageModel viewModel = this.BindingContext as ChatPageModel;

            if( viewModel != null)
                viewModel.SendNewMessageClickedCommand.Execute(null);
        }
    }
}
