namespace RalvaRio.Util.Models
{
    /// <summary>One kind of push notification and whether the user receives it.</summary>
    public class NotificationSubscription
    {
        public int id { get; set; }
        public int EventType { get; set; }
        public string Name { get; set; }
        public bool Include { get; set; }
    }
}
