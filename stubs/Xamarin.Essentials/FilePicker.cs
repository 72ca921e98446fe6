// Stand-in for Xamarin.Essentials.FilePicker: the device's file picker, which shows the files of the
// device's gallery as a dialog, and gives the chosen one (none when cancelled).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class FilePicker
    {
        public static Task<FileResult> PickAsync(PickOptions options = null)
        {
            var picked = new TaskCompletionSource<FileResult>();
            Android.Content.OtherApps.ChooseFromGallery(Android.App.Application.Context, path => picked.TrySetResult(path == null ? null : new FileResult(path)));
            return picked.Task;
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
