using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Opens the showroom ups of one type ("New", "Used" or all).
    /// </summary>
    public class DesklogStatsNyUpsMessage
    {
        public string UpType { get; set; }
        public List<DesklogStatisticsNYDetail> Ups { get; set; }
    }
}
