/*
 * Holds front and back amounts for new and used sales, set through the constructor, and recomputes
 * totals and averages from them on each read.
 */
namespace RalvaRio.Core.Models
{
    public class ManagerDashboardStats
    {
        public ManagerDashboardStats(decimal NewFront, decimal NewBack, decimal UsedFront, decimal UsedBack)
        {
            this.NewFront = NewFront;
            this.NewBack = NewBack;
            this.UsedFront = UsedFront;
            this.UsedBack = UsedBack;
        }

        public decimal NewFront { get; set; }

        public decimal NewBack { get; set; }

        public decimal UsedFront { get; set; }

        public decimal UsedBack { get; set; }

        /// <summary>
        /// For example, NewFront 100, NewBack 50, UsedFront 30 and UsedBack 20 give NewTotal 150,
        /// UsedTotal 50, FrontTotal 130, BackTotal 70 and GrossTotal 200.
        /// </summary>
        public decimal NewTotal { get => this.NewFront + this.NewBack; }

        public decimal UsedTotal { get => this.UsedFront + this.UsedBack; }

        public decimal FrontTotal { get => this.NewFront + this.UsedFront; }

        public decimal BackTotal { get => this.NewBack + this.UsedBack; }

        public decimal GrossTotal { get => this.NewTotal + this.UsedTotal; }

        /// <summary>
        /// Each average halves its total, so with the figures above NewAverage is 75 and
        /// GrossAverage is 100.
        /// </summary>
        public decimal NewAverage { get => this.NewTotal / 2; }

        public decimal UsedAverage { get => this.UsedTotal / 2; }

        public decimal FrontAverage { get => this.FrontTotal / 2; }

        public decimal BackAverage { get => this.BackTotal / 2; }

        public decimal GrossAverage { get => this.GrossTotal / 2; }
    }
}
