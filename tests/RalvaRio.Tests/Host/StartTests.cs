using AndroidHost;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // One app runs in the test process at a time, as on the device.
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class DeviceCollection
    {
        public const string Name = "Android device";
    }

    // The app started as Android starts it: MainApplication, then MainActivity's life cycle, App and its navigation.
    [Collection(DeviceCollection.Name)]
    public class StartTests
    {
        [Fact]
        public void StartShowsTheLoginPageAndBackOnItAsksToExit()
        {
            var device = AndroidDevice.Start();
            try
            {
                var login = device.Run("screen");
                Assert.Contains("Page LoginPage", login);
                Assert.Contains("Entry UserNameEntry", login);
                Assert.Contains("Entry PasswordEntry", login);
                Assert.Contains("Switch RememberPasswordSwitch", login);
                Assert.Contains("Button LoginButton: Log in", login);

                var asked = device.Run("back");
                Assert.Contains("Alert: Exit Application", asked);
                Assert.Contains("[Exit]", asked);

                var stayed = device.Run("answer Cancel");
                Assert.DoesNotContain("Alert:", stayed);
                Assert.Contains("Page LoginPage", stayed);
            }
            finally
            {
                device.Run("quit");
            }
        }
    }
}
