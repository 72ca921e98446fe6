namespace RalvaRio.Util.Models
{
    /// <summary>Activity task types, by their server ids (Activity.TaskTypeID).</summary>
    public enum TaskTypes
    {
        Text = 29
    }
}
