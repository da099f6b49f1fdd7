// Runs the server stand-ins on 127.0.0.1 until Ctrl+C or SIGTERM, printing what the sign-in
// service mails (confirmation links, two-factor codes, recovery notes):
//   dotnet run --project stubs/CloudServers [port]
using System;
using System.Globalization;

namespace Stubs.CloudServers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The routes and hubs are named as the program asks for them with its hidden-string
            // stand-in, which gives each key as decimal text.
            var hosts = new Hosts(key => key.ToString(CultureInfo.InvariantCulture), args.Length > 0 ? int.Parse(args[0]) : 5080);
            hosts.SignIn.Mailed = Console.WriteLine;
            Console.WriteLine($"servers on {hosts.Url}: /auth/ /notifications/ /cloud/ /files/; Ctrl+C stops them");
            hosts.WaitForShutdown();
        }
    }
}
