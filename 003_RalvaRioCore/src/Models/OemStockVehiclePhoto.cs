using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A manufacturer stock photo of a vehicle, e.g. of PhotoType "Exterior Standard".
    /// </summary>
    public class OemStockVehiclePhoto
    {
        public class StockPhoto
        {
            public string Image { get; set; }
        }

        public string PhotoType { get; set; }
        public List<StockPhoto> Photos { get; set; }
    }
}
