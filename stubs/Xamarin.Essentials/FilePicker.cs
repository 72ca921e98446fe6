// Stand-in for Xamarin.Essentials.FilePicker: the device's file picker. This device's picker gives
// no file (as when the user cancels it).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FilePicker
    {
        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            return Task.FromResult<FileResult>(null);
        }
    }

    public class PickOptions
    {
    }

    /// <summary>A picked file: where the device keeps it.</summary>
    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }
    }
}
