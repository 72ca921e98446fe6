/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace RalvaRio.Core.Models
{
    public class AppraisalEquipmentMessage
    {
    }
}
