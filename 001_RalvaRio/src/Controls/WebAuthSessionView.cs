using Xamarin.Forms;

namespace RalvaRio.Controls
{
    /// <summary>
    /// Single sign-on in the system browser: setting Url to a non-empty address makes the
    /// renderer open it; the renderer clears Url again when the session ends, which a binding (two-way
    /// by default) takes back to its source, so that the binding stays for the next session.
    /// </summary>
    public class WebAuthSessionView : View
    {
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(
            nameof(Url), typeof(string), typeof(WebAuthSessionView), null, BindingMode.TwoWay);

        public string Url
        {
            get => (string)GetValue(UrlProperty);
            set => SetValue(UrlProperty, value);
        }
    }
}
