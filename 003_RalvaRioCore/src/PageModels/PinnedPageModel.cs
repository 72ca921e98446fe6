/*
 * Page model with no behaviour of its own; it only passes a fixed title and false to
 * BasePageModel.
 */
using Akavache;
using System.Net.Http;
using RalvaRio.Util.PageModels;

namespace RalvaRio.Core.PageModels
{
    public class PinnedPageModel : BasePageModel
    {
        public PinnedPageModel() : base("Unknown Page", false)
        {
        }
    }
}
