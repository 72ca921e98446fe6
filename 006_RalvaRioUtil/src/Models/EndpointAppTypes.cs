namespace RalvaRio.Util.Models
{
    /// <summary>App endpoints whose controller name is the member's name (AppEndpoint(x.ToString())).</summary>
    public enum EndpointAppTypes
    {
        EmployeeList,
        RecentProspects
    }
}
