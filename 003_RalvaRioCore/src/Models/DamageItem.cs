/*
 * Describes one damage record: its type, location, notes and a point on an image. The point keeps
 * X and Y coordinates together with a total height and width.
 */
namespace RalvaRio.Core.Models
{
    public class DamageItem1
    {
        public int Id { get; set; }
        public DamageType DamageType { get; set; }
        public DamageLocation Location { get; set; }
        public string Notes { get; set; }
        public DamagePoint DamagePoint { get; set; }

        /// <summary>
        /// Only Id and DamageType appear; location, notes and point are left out.
        /// </summary>
        public override string ToString()
        {
            return $"[DamageItem: Id={Id}, DamageType={DamageType}]";
        }
    }

    public class DamagePoint
    {
        public DamagePoint(double x, double y, double height, double width)
        {
            XPos = x;
            YPos = y;
            TotalHeight = height;
            TotalWidth = width;
        }

        public double XPos { get; set; }

        public double YPos { get; set; }

        public double TotalHeight { get; set; }

        public double TotalWidth { get; set; }
    }
}
