// Stand-in for Plugin.Iconize.Iconize: the icon font modules the app registers at its start.
using System.Collections.Generic;

namespace Plugin.Iconize
{
    public static class Iconize
    {
        public static IList<IIconModule> Modules { get; } = new List<IIconModule>();

        public static IconizeConfiguration With(IIconModule module)
        {
            return new IconizeConfiguration().With(module);
        }
    }

    public sealed class IconizeConfiguration
    {
        public IconizeConfiguration With(IIconModule module)
        {
            if (!Iconize.Modules.Contains(module))
                Iconize.Modules.Add(module);
            return this;
        }
    }
}
