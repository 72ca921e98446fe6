// Stand-in for Akavache.Sqlite3's SQLitePersistentBlobCache: the type that LinkerPreserve names so
// the linker keeps Akavache's SQLite store; here the objects stay in memory.
namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache : InMemoryBlobCache
    {
    }
}
