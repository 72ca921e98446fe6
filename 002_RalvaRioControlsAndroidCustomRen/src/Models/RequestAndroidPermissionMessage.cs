namespace RalvaRio.Controls.Android.Models
{
    /// <summary>
    /// Asks the main activity for Android permissions: each of Permissions, or Permission alone when
    /// Permissions is null.
    /// </summary>
    public class RequestAndroidPermissionMessage
    {
        public RequestAndroidPermissionMessage(string[] permissions, string permission)
        {
            Permissions = permissions;
            Permission = permission;
        }

        public string[] Permissions { get; }

        public string Permission { get; }
    }
}
