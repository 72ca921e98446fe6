namespace RalvaRio.Util.ServiceInterfaces
{
    /// <summary>
    /// ALNOVIA is the default value, so an unset field reads as ALNOVIA.
    /// </summary>
    public enum AppTypes
    {
        ALNOVIA,
        BraneRen
    }
}
