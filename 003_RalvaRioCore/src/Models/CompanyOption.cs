/*
 * Holds one company option: a string id, a numeric Id, optional minimum and maximum values, a
 * calculation string, a flag, an optional decimal value and a department.
 */
#region NameSpace/Usings
using Newtonsoft.Json;
#endregion

namespace RalvaRio.Core.Models
{
    [Newtonsoft.Json.JsonObject]
    public class CompanyOption
    {
        public string id { get; set; }
        public int Id {get; set; }
        public int? Min { get; set; }
        public int? Max { get; set; }
        public string Calc { get; set; }
        public bool Value { get; set; }
        public decimal? DecimalValue { get; set; }
        public int? DepartmentId { get; set; }
    }
}
