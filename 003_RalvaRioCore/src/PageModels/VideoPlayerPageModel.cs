/*
 * Holds the VideoPlayerModel given as init data; the direct cast throws on init data of another
 * type.
 */
using RalvaRio.Core.Models;
using RalvaRio.Util.PageModels;
using Xamarin.Forms;

namespace RalvaRio.Core.PageModels
{
    public class VideoPlayerPageModel : BasePageModel
    {
        public VideoPlayerModel ViewModel { get; set; } = null;

        public override void Init(object initData)
        {
            base.Init(initData);

            ViewModel = (VideoPlayerModel)initData;
        }
    }
}
