// Runs the server stand-ins on 127.0.0.1 until Enter is pressed:
//   dotnet run --project stubs/CloudServers [port]
using System;

namespace Stubs.CloudServers
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (var hosts = new Hosts(args.Length > 0 ? int.Parse(args[0]) : 5080))
            {
                Console.WriteLine($"servers on {hosts.Url}: /auth/ /notifications/ /cloud/ /files/; Enter stops them");
                Console.ReadLine();
            }
        }
    }
}
