using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The app started as Android starts it (MainApplication, then MainActivity's life cycle, App and its
    // navigation), through the device's stand-in in a process of its own, as on the device.
    public class StartTests
    {
        internal static string RunDevice(string hostArguments, params string[] commands)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "AndroidHost.dll") + " " + hostArguments)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            using var device = Process.Start(start);
            device.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
            device.StandardInput.Close();
            var screens = device.StandardOutput.ReadToEndAsync();
            var errors = device.StandardError.ReadToEndAsync();
            Assert.True(device.WaitForExit(120000), "the device did not quit");
            return screens.Result + errors.Result;
        }

        [Fact]
        public void StartShowsTheLoginPageAndBackOnItAsksToExit()
        {
            var screens = RunDevice("", "back", "answer Cancel").Split("> ");

            var login = screens[0];
            Assert.Contains("Page LoginPage", login);
            Assert.Contains("Entry UserNameEntry", login);
            Assert.Contains("Entry PasswordEntry", login);
            Assert.Contains("Switch RememberPasswordSwitch", login);
            Assert.Contains("Button LoginButton: Log in", login);

            Assert.Contains("Alert: Exit Application", screens[1]);
            Assert.Contains("[Exit]", screens[1]);

            Assert.DoesNotContain("Alert:", screens[2]);
            Assert.Contains("Page LoginPage", screens[2]);
        }
    }
}
