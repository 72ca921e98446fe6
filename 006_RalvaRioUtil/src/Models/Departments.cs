/*
 * Department record whose type comes from a sparse enum with explicit numeric values.
 */
namespace RalvaRio.Util.Models
{
	public class Departments
	{
		/// <summary>
		/// The values are not contiguous. Casting any other integer gives an unnamed value, which
		/// prints as a number.
		/// </summary>
		public enum DepartmentTypes
		{
			Unknown = 0,
			Sales = 1,
			Service = 3,
			Other = 95,
			FAndI = 99,
			Parts = 100,
			CustomerService = 101,
			Reception = 102,
			RoundRobin = 155,
			SalesAndServiceLink = 175,
			PowerPlay = 188,
			BDC = 629,
			VPConcierge = 3133
		}

		public int id { get; set; }
		public string Name { get; set; }
		public bool IsActive { get; set; }
		public DepartmentTypes DepartmentType { get; set; }
		public bool IsUpQueue { get; set; }
	}
}
