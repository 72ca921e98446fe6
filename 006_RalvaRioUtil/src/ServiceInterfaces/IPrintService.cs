/*
 * Contract for printing a plain text string.
 */
namespace RalvaRio.Util.ServiceInterfaces
{
    public interface IPrintService
    {
        void Print(string text);
    }
}
