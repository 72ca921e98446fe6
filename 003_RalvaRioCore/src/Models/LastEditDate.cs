/*
 * Wraps one nullable date and time, null until assigned.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class LastEditDate
    {
        public DateTime? Value { get; set; }
    }
}
