/*
 * Page contract to scroll to a given item of any reference type.
 */
namespace RalvaRio.Util.PageInterfaces
{
    public interface ISearchCustomerPage
    {
        void ScrollTo<T>(T scrollToCustomer) where T : class;
    }
}
