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
        static string RunDeviceAgainstServer(params string[] commands)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var start = new ProcessStartInfo("dotnet", $"{Path.Combine(AppContext.BaseDirectory, "RalvaRio.Server.dll")} --urls http://127.0.0.1:{port}")
            {
                RedirectStandardOutput = true,
            };
            using var server = Process.Start(start);
            try
            {
                string line;
                while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("Application started"))
                {
                }
                return StartTests.RunDevice($"--api http://127.0.0.1:{port}/alnovia/api/", commands);
            }
            finally
            {
                server.Kill(true);
                server.WaitForExit();
            }
        }

        [Fact]
        public void LoginReachesHomeAndLogoutFromTheMenuReturnsToLogin()
        {
            var screens = RunDeviceAgainstServer("type UserNameEntry sortiz", "type PasswordEntry Showroom#2", "tap LoginButton", "wait", "menu", "tap LOGOUT", "wait").Split("> ");

            Assert.Contains("Page HomePage", screens[4]);
            Assert.Contains("SalesPersonLabel: Sam Ortiz", screens[4]);
            Assert.Contains("ExtendedDatePicker FromPicker: " + DateTime.Today.ToString("d"), screens[4]);
            Assert.Contains("ListView OrganizerListView" + Environment.NewLine + "    - ", screens[4]);
            Assert.Contains("Label: LOGOUT (tappable)", screens[5]);
            Assert.Contains("Page LoginPage", screens[7]);
            Assert.DoesNotContain("Page HomePage", screens[7]);
        }

        // An expired password answers AuthStatus PasswordExpired with IsAuthorized false: CheckUserAuthStatus
        // has no case for it and LoginPageModel alerts as for a wrong password (HomePageModel.CheckPasswordExpired is never called).
        [Theory]
        [InlineData("sortiz", "wrong")]
        [InlineData("lchen", "Expired#3")]
        public void WrongOrExpiredPasswordShowsAuthorizationFailedAndStaysOnLogin(string userName, string password)
        {
            var screens = RunDeviceAgainstServer($"type UserNameEntry {userName}", $"type PasswordEntry {password}", "tap LoginButton", "wait").Split("> ");

            Assert.Contains("Alert: Authorization Failed", screens[4]);
            Assert.Contains("Page LoginPage", screens[4]);
            Assert.DoesNotContain("Page HomePage", screens[4]);
        }
    }
}
