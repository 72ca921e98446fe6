using Newtonsoft.Json;
using System.ComponentModel;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A report in the reports menu, with who may see it and whether it is a favorite. Favorite,
    /// which its row shows, raises its change.
    /// </summary>
    public class ReportMenuItem : INotifyPropertyChanged
    {
        bool favorite;

        public event PropertyChangedEventHandler PropertyChanged;

        public int ID { get; set; }
        public string Name { get; set; }
        public string LinkURL { get; set; }
        public bool Favorite
        {
            get { return favorite; }
            set
            {
                favorite = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Favorite)));
            }
        }
        public bool AllVisible { get; set; }
        public bool WebAllVisible { get; set; }
        public bool WebSpecialistVisible { get; set; }
        public bool SpecialistVisible { get; set; }
        public bool ManagerVisible { get; set; }

        [JsonIgnore]
        public bool IsInFavoritesCategory { get; set; }

        /// <summary>
        /// The same report as it stands in the Favorites category.
        /// </summary>
        public ReportMenuItem CopyAsFavorite()
        {
            var copy = (ReportMenuItem)MemberwiseClone();
            // The copy's rows are its own: the original's views are not told of its changes.
            copy.PropertyChanged = null;
            copy.Favorite = true;
            copy.IsInFavoritesCategory = true;
            return copy;
        }
    }
}
