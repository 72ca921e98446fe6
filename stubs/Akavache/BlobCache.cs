// Stand-in for Akavache's BlobCache: the application's name and the LocalMachine cache.
namespace Akavache
{
    public static class BlobCache
    {
        public static string ApplicationName { get; set; }

        public static IBlobCache LocalMachine { get; set; } = new InMemoryBlobCache();
    }
}
