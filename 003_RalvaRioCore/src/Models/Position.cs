using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// A sales team position (Positions list), with the employees who hold it.
    /// </summary>
    public class Position
    {
        public int id { get; set; }
        public string Name { get; set; }
        public PositionCodes PositionCode { get; set; }
        public List<int> EmployeeIds { get; set; } = new List<int>();
    }
}
