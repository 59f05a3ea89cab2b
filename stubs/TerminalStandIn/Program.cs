// STAND-IN for the payment terminal: the program. Each setting is given as --Name=value, e.g.
// `dotnet run --project stubs/TerminalStandIn -- --Port=10009 --JsonProtocol=true`.
using System;
using System.Globalization;
using System.Reflection;
using System.Threading;

namespace TerminalStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            StandInSettings settings = new StandInSettings();
            foreach (string arg in args)
            {
                string[] pair = arg.TrimStart('-').Split(new[] { '=' }, 2);
                PropertyInfo property = typeof(StandInSettings).GetProperty(pair[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || pair.Length < 2)
                {
                    Console.Error.WriteLine("unknown setting: " + arg);
                    return 2;
                }
                property.SetValue(settings, Convert.ChangeType(pair[1], property.PropertyType, CultureInfo.InvariantCulture));
            }
            using (StandIn standIn = StandIn.Start(settings))
            {
                Console.WriteLine("terminal stand-in listening on 127.0.0.1:" + standIn.Port);
                Console.WriteLine("TLS on " + standIn.SslPort + ", HTTP on " + standIn.HttpPort + ", HTTPS on " + standIn.HttpsPort + ", service " + settings.PackageName);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
