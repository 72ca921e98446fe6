using System;

namespace RalvaRio.Util.Attributes
{
    /// <summary>Marks a page that is shown as a popup over the app's pages.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PopupPageAttribute : Attribute
    {
    }
}
