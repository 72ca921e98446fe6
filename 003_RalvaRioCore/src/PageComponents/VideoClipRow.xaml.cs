using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalvaRio.Controls;
using RalvaRio.Core.Models;
using Plugin.Iconize;

namespace RalvaRio.Core.PageComponents
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class VideoClipRow : TemplatedContentView
	{
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoClipRow" /> class.
        /// </summary>
        public VideoClipRow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoClipRow" /> class.
        /// </summary>
        /// <param name="ParentViewModel">The parent view model.</param>
        public VideoClipRow(object ParentViewModel ) : base( ParentViewModel )
        {
            // The parent view model goes to the base view before the XAML content is built.
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The edit button hands itself to the bound clip model, which starts trimming the clip.
        /// </summary>
        private void HandleEditClicked(object sender, EventArgs e)
        {
            var button = sender as IconButton;

            // Only an IconButton sender is passed on; any other sender makes the cast yield null
            // and the click is ignored.
            if (null != button)
            {
               // As on the video card: the clip keeps its trim button and the button's command
               // gets the clip.
               var video = this.BindingContext as CustomerVideoModel;
               video.TrimButton = button;
               button.Command?.Execute(video);
            }
        }


    }


}
