using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Single sign-on in the system browser: setting Url to a non-empty address makes the
    /// renderer open it; the renderer clears Url again when the session ends.
    /// </summary>
    public class WebAuthSessionView : View
    {
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(
            nameof(Url), typeof(string), typeof(WebAuthSessionView), null);

        public string Url
        {
            get => (string)GetValue(UrlProperty);
            set => SetValue(UrlProperty, value);
        }
    }
}
