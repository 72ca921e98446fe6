/*
 * Holds a brand's look as settable values. The colors start at fixed hex defaults and ThemeType
 * starts at Default, while the font asset and both icon ids stay null until something assigns
 * them.
 */
using Xamarin.Forms;
using static RalvaRio.Util.Helpers.Constants;

namespace RalvaRio.Util.Models
{
    /// <summary>The look the app's brand gives its pages, icons and fonts.</summary>
    public class Theme
    {
        public AppThemes.ThemeTypes ThemeType { get; set; } = AppThemes.ThemeTypes.Default;
        public Color DarkAccentColor { get; set; } = Color.FromHex("#0072CE");
        public Color SemiDarkAccentColor { get; set; } = Color.FromHex("#4D9CDD");
        public Color DarkTextColor { get; set; } = Color.FromHex("#333333");
        public Color HighlightedTextColor { get; set; } = Color.FromHex("#D9534F");
        public string FontFamilyAsset { get; set; }
        /// <summary>
        /// Nullable, so an unset icon id stays null rather than reading as 0.
        /// </summary>
        public int? AppIconId { get; set; }
        public int? NotificationSmallIconId { get; set; }
    }
}
