/*
 * Fills the app's resource dictionary according to the theme type held by the app service, copying
 * every entry of the Standard or BraneRen dictionary into itself. Only the BraneRen case also
 * records that dictionary's type in MergedWith.
 */
using RalvaRio.Util.Helpers;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace RalvaRio.Core.Themes
{
    public partial class BaseTheme : ResourceDictionary
    {
        public BaseTheme()
        {
            InitializeComponent();

            // When the theme type matches neither check, only the entries loaded from this
            // dictionary's own XAML remain.
            if (ServiceHelper.AppService.Theme.ThemeType == Constants.AppThemes.ThemeTypes.Standard)
            {
                this.ApplyTheme(new Standard(), false);
            }

            if (ServiceHelper.AppService.Theme.ThemeType == Constants.AppThemes.ThemeTypes.BraneRen)
            {
                this.ApplyTheme(new BraneRen(), true);
            }
        }

        private void ApplyTheme(ResourceDictionary theme, bool merge = true)
        {
            if (merge)
            {
                this.MergedWith = theme.GetType();
            }

            // Existing keys are overwritten, so theme values replace same-named XAML entries.
            foreach (var key in theme.Keys)
            {
                if (this.ContainsKey(key))
                {
                    this[key] = theme[key];
                }
                else
                {
                    this.Add(key, theme[key]);
                }
            }
        }
    }
}
