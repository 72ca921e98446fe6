using Newtonsoft.Json;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A report in the reports menu, with who may see it and whether it is a favorite.
    /// </summary>
    public class ReportMenuItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string LinkURL { get; set; }
        public bool Favorite { get; set; }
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
            copy.Favorite = true;
            copy.IsInFavoritesCategory = true;
            return copy;
        }
    }
}
