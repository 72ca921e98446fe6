// Stand-in for Plugin.Iconize.IIconModule: an icon font that Iconize.With registers.
namespace Plugin.Iconize
{
    public interface IIconModule
    {
    }
}
