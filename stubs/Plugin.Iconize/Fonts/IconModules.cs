// Stand-in for the icon font modules of Plugin.Iconize.Fonts (FontAwesome brands, regular and
// solid, and Material); the font files themselves are not here.
namespace Plugin.Iconize.Fonts
{
    public class FontAwesomeBrandsModule : IIconModule
    {
    }

    public class FontAwesomeRegularModule : IIconModule
    {
    }

    public class FontAwesomeSolidModule : IIconModule
    {
    }

    public class MaterialModule : IIconModule
    {
    }
}
