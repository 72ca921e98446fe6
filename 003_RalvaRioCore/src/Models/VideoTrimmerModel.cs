/*
 * Holds a video's path, file name and number with a SaveFlag that raises a change notice on every
 * set. SendUpdateFlag broadcasts "UpdateVideos" through MessagingCenter with this instance as
 * sender.
 */
using RalvaRio.Util.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Core.Models {
    public class VideoTrimmerModel : BasePageModel {
        public string Path { get; set; }
        public string FileName { get; set; }
        public string FileNumber { get; set; }
        private string saveFlag;
        public string SaveFlag {
            get {
                return saveFlag;
            }
            set {
                this.saveFlag = value;
                RaisePropertyChanged("SaveFlag");
            }
        }

        public void SendUpdateFlag() => MessagingCenter.Send(this, "UpdateVideos");

        public VideoTrimmerModel() : base("Unknown Page", false) {
        }
    }
}
