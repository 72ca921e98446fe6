/*
 * A data holder for one year, make, model and trim combination with the numeric ids for make and
 * model.
 */
namespace RalvaRio.Core.Models
{
    public class ExplosionResult
    {
        public int Year { get; set; }

        public string Make { get; set; }

        public int MakeId { get; set; }

        public string Model { get; set; }

        public int ModelId { get; set; }

        public string Trim { get; set; }
    }
}
