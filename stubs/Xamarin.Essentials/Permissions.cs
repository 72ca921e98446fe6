// Stand-in for Xamarin.Essentials.Permissions: only its name, which the files that import
// Xamarin.Essentials see beside their own Permissions; nothing of it is called.
namespace Xamarin.Essentials
{
    public static partial class Permissions
    {
    }
}
