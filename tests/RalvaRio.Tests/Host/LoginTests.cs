using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
            var screens = RunDeviceAgainstServer("type UserNameEntry sortiz", "type PasswordEntry Showroom#2", "tap LoginButton", "answer CANCEL", "answer OK", "menu", "tap LOGOUT", "wait").Split("> ");

            Assert.Contains("Page HomePage", screens[4]);
            Assert.Contains("SalesPersonLabel: Sam Ortiz", screens[4]);
            Assert.Contains("ListView AppointmentsListView" + Environment.NewLine + "    - ", screens[4]);
            Assert.Contains("Label: LOGOUT (tappable)", screens[6]);
            Assert.Contains("Page LoginPage", screens[8]);
            Assert.DoesNotContain("Page HomePage", screens[8]);
        }

        // After the server forgets the session, a page on EndpointService gets 401 and stays empty; its "Unauthorized"
        // logs in again with the kept password (App, as DataService does), so the next page on EndpointService
        // (PROSPECTS, then the same page again) gets its data. The new login may alert as the first did.
        [Fact]
        public void AfterTheServerForgetsTheSessionA401LogsInAgain()
        {
            var screens = RunDeviceAgainstServer("type UserNameEntry sortiz", "type PasswordEntry Showroom#2", "tap LoginButton", "answer CANCEL", "answer OK", ServerRestarts,
                "menu", "tap RECENTLY ACTIONED", "wait", "answer OK", "menu", "tap PROSPECTS", "wait", "menu", "tap RECENTLY ACTIONED", "wait").Split("> ");

            Assert.Contains("EmployeePicker: ()", screens[9]);
            Assert.Contains("Page ProspectsPage", screens[13]);
            Assert.Contains("EmployeePicker: Sam Ortiz", screens[16]);
            Assert.DoesNotContain("Page LoginPage", screens[16]);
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
                "tap LoginButton", "answer CANCEL", "answer OK", "menu", logOut ? "tap LOGOUT" : "screen", "wait");
            var screens = RunDeviceAgainstServer(deviceStorage, "wait").Split("> ");

            deviceStorage.Delete(true);
            Assert.Contains(nextStart, screens[1]);
        }
    }
}
