/*
 * Holds the Employees endpoint, an employee Id and whether photos are wanted. Both constructors
 * set Endpoint, and the parameterless one leaves Id at 0 and IncludePhotos false.
 */
using RalvaRio.Util.Queries;


namespace RalvaRio.Core.Queries
{
    /// <summary>
    /// Query to get the employees/sales people 
    /// </summary>
    public class CacheableSalesPersonQuery : BaseQuery
    {
        public int Id { get; set; }
        public bool IncludePhotos { get; set; }
        public CacheableSalesPersonQuery()
        {
            Endpoint = "Employees";
        }
        public CacheableSalesPersonQuery(int Id, bool IncludePhotos)
        {
            Endpoint = "Employees";
            this.Id = Id;
            this.IncludePhotos = IncludePhotos;
        }
    }
}
