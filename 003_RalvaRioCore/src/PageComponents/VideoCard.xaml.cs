/*
 * Card for a customer video whose trim button hands the video model to the button's bound command.
 */
using RalvaRio.Core.Models;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VideoCard : ContentView
    {
        public VideoCard()
        {
            InitializeComponent();
        }

        #region Methods

        private void TrimButton_Clicked(object sender, EventArgs e)
        {
            var myButton = sender as Plugin.Iconize.IconButton;
            var myVideo = myButton.BindingContext as CustomerVideoModel;
            // The button is stored on the model before the command runs, so code reached through
            // the command can find it from the video.
            myVideo.TrimButton = myButton;
            // The video model, not the button, is the command parameter; with no command bound,
            // nothing runs.
            myButton.Command?.Execute(myVideo);
        }

        #endregion
    }

}
