using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// Asks the desk log dashboard to reload; the callback gets the new lists.
    /// </summary>
    public class DesklogStatsNyMessage
    {
        public enum CommandTypes
        {
            Refresh
        }

        public class Data
        {
            public List<TodayTask> TodayTasks { get; set; }
            public List<DesklogStatisticsNYDetail> Ups { get; set; }
            public List<SalesAppointments> Appointments { get; set; }
        }

        public CommandTypes Command { get; set; }
        public Action<Data> Callback { get; set; }
    }
}
