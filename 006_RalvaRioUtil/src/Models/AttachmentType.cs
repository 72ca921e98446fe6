/*
 * Kinds of attachment; Html is an alias with the same value as HTML.
 */
namespace RalvaRio.Util.Models
{
    public enum AttachmentType
    {
        Worksheet,
        File,
        Document,
        HTML,
        Html = HTML,
        TransferData
    }
}
