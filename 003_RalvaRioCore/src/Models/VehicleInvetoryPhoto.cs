/*
 * Bindable model of one inventory photo, serialized to JSON while its commands and parent page
 * model are excluded. The edit command toggles Export and then asks the parent page model to
 * update this image. The delete command sets Active false and has the parent save everything.
 * Changing Order raises change notices for both Order and its one-based Position label.
 */
using RalvaRio.Core.PageModels;
using RalvaRio.Util.PageModels;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace RalvaRio.Core.Models
{
    public class VehicleInvetoryPhoto : BaseBindableObject
    {
        /// <summary>
        /// Both command handlers call into this parent, so it has to be assigned before either
        /// command fires.
        /// </summary>
        [JsonIgnore] public EditImagePageModel parent;
        int order;
        [JsonIgnore] public ICommand EditImageInfoClickedCommand { get; }
        [JsonIgnore] public ICommand DeleteImageClickedCommand { get; }

        public VehicleInvetoryPhoto()
        {
            this.EditImageInfoClickedCommand = new Command(EditImageInfoClicked);
            this.DeleteImageClickedCommand = new Command(DeleteImageClicked);
        }

        /// <summary>
        /// This is async void because Command takes a plain action; Export is flipped before the
        /// parent receives the photo.
        /// </summary>
        async void EditImageInfoClicked()
        {
            this.Export = !this.Export;
            await Task.Delay(100);
            await this.parent.UpdateImage(this);
        }

        async void DeleteImageClicked()
        {
            // Deletion only clears Active and then asks the parent to save all photos.
            this.Active = false;
            await this.parent.SaveAll(true);
        }

        public long id { get; set; }
        public long Id { get; set; }
        public string Label { get; set; }
        public string PhotoURL { get; set; }
        public string OriginalPhotoName { get; set; }
        public bool Active { get; set; }
        public int Order
        {
            get
            {
                return order;
            }
            set
            {
                order = value;
                RaisePropertyChanged("Order");
                // Position is computed from Order, so bindings to Position need their own notice.
                RaisePropertyChanged(() => this.Position);
            }
        }
        public string VIN { get; set; }
        public int VehicleId { get; set; }
        public string base64Image { get; set; }
        public bool Export { get; set; }
        public string Position
        {
            get
            {
                // Order is zero-based: Order 0 shows as "#1" and Order 4 shows as "#5".
                return $"#{Order+1}";
            }
        }
        double opacity = 1;
        public double Opacity
        {
            get => opacity;
            set
            {
                opacity = value;
                RaisePropertyChanged("Opacity");
            }
        }
    }
}
