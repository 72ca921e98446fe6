/*
 * Page contract to read the scroll position and scroll to a point, with or without animation.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace RalvaRio.Util.PageInterfaces
{
    public interface IScrollablePage
    {
        Point    GetScrollPosition();
        Task     ScrollTo(Point point, bool animate);
    }
}
