
namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Kind of damage on a trade-in; TradeInDamage.DamageId holds the value as a number.
    /// </summary>
    public enum DamageType
    {
        None = 0,
        Scratch = 1,
        Ding = 2,
        Dent = 3,
        Paint = 4
    }
}
