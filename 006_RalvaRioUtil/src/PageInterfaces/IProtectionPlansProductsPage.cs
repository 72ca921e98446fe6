namespace RalvaRio.Util.PageInterfaces
{
    /// <summary>The protection plans products page, as its page model holds it.</summary>
    public interface IProtectionPlansProductsPage
    {
    }
}
