/*
 * Holds one appraisal of a vehicle: appraiser, dates, prices and flags. It declares id and Id as
 * two separate int properties, so a value set through one is not seen through the other.
 */
using System;

namespace RalvaRio.Core.Models
{
    public class Appraisal
    {
        public int id { get; set; }
        public string AppraiserName { get; set; }
        public bool Active { get; set; }
        public int AppraiserUserId { get; set; }
        public string Comments { get; set; }
        public int CompanyId { get; set; }
        public DateTime Date { get; set; }
        public bool FinalFlag { get; set; }
        public int Id { get; set; }
        public string ReasonChanged { get; set; }
        public decimal Value { get; set; }
        public int VehicleId { get; set; }
        public bool Viewed { get; set; }
        public decimal RetailPrice { get; set; }
        public decimal AppraisalPrice { get; set; }
    }
}
