using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // Logging in and out through the device's stand-in, against the server's stand-in started here on a free port.
    public class LoginTests
    {
        // Between two commands: the server stops and starts again on its port, which forgets its sessions.
        const string ServerRestarts = null;

        static string RunDeviceAgainstServer(params string[] commands)
        {
            return RunDeviceAgainstServer(null, commands);
        }

        static string RunDeviceAgainstServer(DirectoryInfo deviceStorage, params string[] commands)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = StartServer(port);
            try
            {
                return StartTests.RunDevice($"--api http://127.0.0.1:{port}/alnovia/api/", deviceStorage, () =>
                {
                    Stop(server);
                    server = StartServer(port);
                }, commands);
            }
            finally
            {
                Stop(server);
            }
        }

        internal static Process StartServer(int port)
        {
            var start = new ProcessStartInfo("dotnet", $"{Path.Combine(AppContext.BaseDirectory, "RalvaRio.Server.dll")} --urls http://127.0.0.1:{port}")
            {
                RedirectStandardOutput = true,
            };
            var server = Process.Start(start);
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("Application started"))
            {
            }
            return server;
        }

        internal static void Stop(Process server)
        {
            server.Kill(true);
            server.WaitForExit();
            server.Dispose();
        }

        [Fact]
        public void LoginReachesHomeAndLogoutFromTheMenuReturnsToLogin()
        {
            var screens = RunDeviceAgainstServer("type UserNameEntry sortiz", "type PasswordEntry Showroom#2", "tap LoginButton", "wait", "menu", "tap LOGOUT", "wait").Split("> ");

            Assert.Contains("Page HomePage", screens[4]);
            Assert.Contains("SalesPersonLabel: Sam Ortiz", screens[4]);
            Assert.Contains("ListView AppointmentsListView" + Environment.NewLine + "    - ", screens[4]);
            Assert.Contains("Label: LOGOUT (tappable)", screens[5]);
            Assert.Contains("Page LoginPage", screens[7]);
            Assert.DoesNotContain("Page HomePage", screens[7]);
        }

        // (An expired password signs in, and Home asks for a new one: SignInTests.)
        [Theory]
        [InlineData("sortiz", "wrong")]
        public void WrongOrExpiredPasswordShowsAuthorizationFailedAndStaysOnLogin(string userName, string password)
        {
            var screens = RunDeviceAgainstServer($"type UserNameEntry {userName}", $"type PasswordEntry {password}", "tap LoginButton", "wait").Split("> ");

            Assert.Contains("Alert: Authorization Failed", screens[4]);
            Assert.Contains("Page LoginPage", screens[4]);
            Assert.DoesNotContain("Page HomePage", screens[4]);
        }

        // After the server forgets the session, a page on EndpointService gets 401 and stays empty (it sends
        // "Unauthorized", which nothing subscribes to); the home page's DataService logs in again with the kept
        // password and retries, after which that page gets its data.
        [Fact]
        public void AfterTheServerForgetsTheSessionTheHomePageLogsInAgain()
        {
            var screens = RunDeviceAgainstServer("type UserNameEntry sortiz", "type PasswordEntry Showroom#2", "tap LoginButton", "wait", ServerRestarts,
                "menu", "tap RECENTLY ACTIONED", "wait", "menu", "tap HOME", "wait", "menu", "tap RECENTLY ACTIONED", "wait").Split("> ");

            Assert.Contains("EmployeePicker: ()", screens[8]);
            Assert.Contains("SalesPersonLabel: Sam Ortiz", screens[11]);
            Assert.Contains("EmployeePicker: Sam Ortiz", screens[14]);
        }

        // Remember me keeps the user and password in the device's secure storage, and the next start logs in
        // with them; without it, or after logging out, the next start stays on the login page.
        [Theory]
        [InlineData(true, false, "SalesPersonLabel: Sam Ortiz")]
        [InlineData(true, true, "Page LoginPage")]
        [InlineData(false, false, "Page LoginPage")]
        public void NextStartLogsInTheRememberedUser(bool rememberMe, bool logOut, string nextStart)
        {
            var deviceStorage = Directory.CreateTempSubdirectory();
            RunDeviceAgainstServer(deviceStorage, "type UserNameEntry sortiz", "type PasswordEntry Showroom#2", rememberMe ? "toggle RememberPasswordSwitch" : "screen",
                "tap LoginButton", "wait", "menu", logOut ? "tap LOGOUT" : "screen", "wait");
            var screens = RunDeviceAgainstServer(deviceStorage, "wait").Split("> ");

            deviceStorage.Delete(true);
            Assert.Contains(nextStart, screens[1]);
        }
    }
}
