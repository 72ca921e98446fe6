// Stand-in for Plugin.DeviceInfo: the device the app runs on, an Android phone unless the host
// says it is a tablet; its version is this machine's OS version and its id is made from the
// machine's name, so it stays the same across runs.
using System;
using System.Security.Cryptography;
using System.Text;
using Plugin.DeviceInfo.Abstractions;

namespace Plugin.DeviceInfo.Abstractions
{
    public enum Platform { Unknown, Android, iOS }

    public enum Idiom { Unknown, Phone, Tablet, Desktop, TV }

    public interface IDeviceInfo
    {
        Platform Platform { get; }
        Idiom Idiom { get; }
        string Version { get; }
        string Id { get; }
    }
}

namespace Plugin.DeviceInfo
{
    public class DeviceInfoImplementation : IDeviceInfo
    {
        public Platform Platform => Platform.Android;
        public Idiom Idiom { get; set; } = Idiom.Phone;
        public string Version => Environment.OSVersion.Version.ToString();
        public string Id { get; } = new Guid(MD5.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).ToString();
    }

    public static class CrossDeviceInfo
    {
        public static IDeviceInfo Current { get; } = new DeviceInfoImplementation();
    }
}
