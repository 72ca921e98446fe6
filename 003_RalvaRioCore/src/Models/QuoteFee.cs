/*
 * Holds one named fee with its price and type, all kept as text.
 */
namespace RalvaRio.Core.Models
{
	public class QuoteFee
	{
		public string Name { get; set; }
		public string Price { get; set; }
		public string Type { get; set; }
	}
}
