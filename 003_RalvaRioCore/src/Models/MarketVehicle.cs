/*
 * Describes one vehicle listing found in the market, with its trim, source, seller, locale,
 * distance, mileage, price, link and when it was entered and last scanned.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class MarketVehicle
    {
        public int id { get; set; }
        public string Trim { get; set; }
        public string Source { get; set; }
        public int Mileage { get; set; }
        public string Company { get; set; }
        public string Locale { get; set; }
        public int Distance { get; set; }
        public string URL { get; set; }
        public decimal Price { get; set; }
        public DateTime Entry { get; set; }
        public DateTime LastScan { get; set; }
    }
}
