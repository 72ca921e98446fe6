using System;
using System.Collections.Generic;

namespace RalvaRio.Core.Models
{
    /// <summary>
    /// The user's entry in the OnPoint sales queue.
    /// </summary>
    public class OnPoint
    {
        public int userId { get; set; }
        public int companyId { get; set; }
        public int departmentId { get; set; }
        public bool isAvailable { get; set; }
        public string location { get; set; }
        public DateTime enteredDate { get; set; }
    }
}
