/*
 * Page contract for web history back navigation and reload.
 */
namespace RalvaRio.Util.PageInterfaces
{
    public interface IWebViewPage
    {
        bool CanGoBack { get; }

        void GoBack();
        void Refresh();
    }
}
