/*
 * Query object whose only setting is the MyDayShowroom endpoint.
 */
using RalvaRio.Util.Queries;

namespace RalvaRio.Core.Queries
{
    public class MyDayShowroomQuery : BaseQuery
    {
        public MyDayShowroomQuery()
        {
            Endpoint = "MyDayShowroom";
        }
    }
}
