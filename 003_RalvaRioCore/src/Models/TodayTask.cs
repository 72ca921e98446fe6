/*
 * Describes one task for a user: its owner, department, customer, type, due and entry dates,
 * source and an optional deal id.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class TodayTask
    {
        public int UserId { get; set; }

        public int DepartmentId { get; set; }

        public string CustomerName { get; set; }

        public string Department { get; set; }

        public string EmployeeName { get; set; }

        public string TaskType { get; set; }

        public long TaskId { get; set; }

        public string Task { get; set; }

        /// <summary>
        /// DealId is nullable, so a task with no deal holds null.
        /// </summary>
        public int? DealId { get; set; }

        public DateTime DueDate { get; set; }

        public int CustomerId { get; set; }

        public DateTime EntryDate { get; set; }

        public string Source { get; set; }
    }
}
