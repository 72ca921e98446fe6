// The Controls tests' name for the shared test platform (Util/FormsTestPlatform.cs).
namespace RalvaRio.Tests.Controls
{
    internal static class FormsPlatform
    {
        public static void Init() => RalvaRio.Tests.Util.FormsTestPlatform.Init();
    }
}
