using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace RalvaRio.Tests.Host
{
    // The app started as Android starts it (MainApplication, then MainActivity's life cycle, App and its
    // navigation), through the device's stand-in in a process of its own, as on the device.
    public class StartTests
    {
        internal static string RunDevice(string hostArguments, params string[] commands)
        {
            return RunDevice(hostArguments, null, null, commands);
        }

        // storage: the device's storage, kept between runs given the same, else a new one removed at the end. At a
        // null command the device first does the commands before it, then betweenCommands runs.
        internal static string RunDevice(string hostArguments, DirectoryInfo storage, Action betweenCommands, params string[] commands)
        {
            return RunDeviceShowing(null, hostArguments, storage, betweenCommands, commands);
        }

        // The app's "Application Exception" alert fails the run, but for one whose text begins with the expected (its job
        // shows it by design).
        internal static string RunDeviceShowing(string expected, string hostArguments, DirectoryInfo storage, Action betweenCommands, params string[] commands)
        {
            var newStorage = storage == null ? Directory.CreateTempSubdirectory() : null;
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "AndroidHost.dll") + " " + hostArguments)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                Environment = { ["TMPDIR"] = (storage ?? newStorage).FullName },
            };
            using var device = Process.Start(start);
            var errors = device.StandardError.ReadToEndAsync();
            var screensBefore = "";
            foreach (var command in commands)
            {
                device.StandardInput.Write((command ?? "screen") + "\n");
                if (command != null)
                    continue;
                // The device reads "screen" once it has done the commands before it.
                string line;
                while ((line = device.StandardOutput.ReadLine()) != null)
                {
                    screensBefore += line + "\n";
                    if (line == "> screen")
                        break;
                }
                betweenCommands();
            }
            device.StandardInput.Write("quit\n");
            device.StandardInput.Close();
            var screens = device.StandardOutput.ReadToEndAsync();
            var quit = device.WaitForExit(120000);
            newStorage?.Delete(true);
            Assert.True(quit, "the device did not quit");
            foreach (Match alert in Regex.Matches(screensBefore + screens.Result, "Alert: Application Exception\r?\n  (.*?)\r?$", RegexOptions.Multiline))
                Assert.True(expected != null && alert.Groups[1].Value.StartsWith(expected), alert.Value);
            return screensBefore + screens.Result + errors.Result;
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
