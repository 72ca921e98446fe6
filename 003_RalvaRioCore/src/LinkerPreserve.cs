using System;

namespace RalvaRio.Core
{
    [Preserve]
    public static class LinkerPreserve
    {
        /// <summary>
        /// Referencing the SQLite blob cache type keeps it in the linked output. The constructor
        /// throws if it ever runs, so nothing should touch this class at runtime.
        /// </summary>
        static LinkerPreserve()
        {
            // this is to force the linker to include this class and thus its preserve attribute
            throw new Exception(typeof(Akavache.Sqlite3.SQLitePersistentBlobCache).FullName);
        }
    }

    public class PreserveAttribute : Attribute { }
}
