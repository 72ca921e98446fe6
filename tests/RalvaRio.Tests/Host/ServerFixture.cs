using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;

namespace RalvaRio.Tests.Host
{
    // One server's stand-in for a test class (IClassFixture), on a free port; each Run is a new device against it.
    public sealed class ServerFixture : IDisposable
    {
        readonly Process server;

        public int Port { get; }

        public ServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = LoginTests.StartServer(Port);
        }

        // A first login on a device asks to turn biometrics on (the device has a fingerprint sensor): declined.
        public static readonly string[] Manager = { "type UserNameEntry dmorgan", "type PasswordEntry Riverside#1", "tap LoginButton", "answer CANCEL" };

        public static readonly string[] Salesperson = { "type UserNameEntry sortiz", "type PasswordEntry Showroom#2", "tap LoginButton", "answer CANCEL" };

        // The screens that the device printed: [0] the start, then one after each command.
        public string[] Run(params string[] commands)
        {
            return RunShowing(null, commands);
        }

        // expected: the text of the app's "Application Exception" alert that the job shows by design.
        public string[] RunShowing(string expected, params string[] commands)
        {
            return StartTests.RunDeviceShowing(expected, $"--api http://127.0.0.1:{Port}/alnovia/api/", null, null, commands).Split("> ");
        }

        public void Dispose()
        {
            LoginTests.Stop(server);
        }
    }
}
