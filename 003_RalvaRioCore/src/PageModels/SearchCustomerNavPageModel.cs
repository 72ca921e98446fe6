/*
 * Derives from SearchCustomerPageModel without adding any behavior of its own.
 */
namespace RalvaRio.Core.PageModels
{
    public class SearchCustomerNavPageModel : SearchCustomerPageModel
    {
        public SearchCustomerNavPageModel() : base()
        {
        }
    }
}
