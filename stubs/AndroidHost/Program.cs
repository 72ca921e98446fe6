// Stand-in for the Android device's screen and finger: starts the app (RalvaRio.Droid) as Android does, prints
// its screen as text and reads commands one a line from standard input or from the file given as argument.
// Usage: AndroidHost [--api URL] [COMMAND-FILE]; --api (or RALVARIO_API_URL) is the server the app talks to.
using System;
using System.IO;

namespace AndroidHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            string apiUrl = null, commandFile = null;
            for (var index = 0; index < args.Length; index++)
            {
                if (args[index] == "--api" && index + 1 < args.Length)
                    apiUrl = args[++index];
                else
                    commandFile = args[index];
            }

            AndroidDevice device;
            try
            {
                device = AndroidDevice.Start(apiUrl);
            }
            catch (Exception exception)
            {
                Console.Error.WriteLine($"The app did not start: {exception}");
                return 1;
            }
            Console.Write(device.Run("screen"));

            var echo = commandFile != null || Console.IsInputRedirected;
            using var input = commandFile == null ? Console.In : new StreamReader(commandFile);
            string line;
            while (!device.HasQuit && (line = input.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                    continue;
                if (echo)
                    Console.WriteLine($"> {line}");
                Console.Write(device.Run(line));
            }
            if (!device.HasQuit)
                Console.Write(device.Run("quit"));
            return 0;
        }
    }
}
