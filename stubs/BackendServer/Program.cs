// Stand-in for the app's backend (gateway and account service): a small HTTP server on
// 127.0.0.1 that computes its answers from the data files in data/.
// Usage: BackendServer <port> [basePath]
using System;
using System.Threading;

namespace BackendServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8891;
            var basePath = args.Length > 1 ? args[1] : "/";
            using (var server = new StubServer(port, basePath))
            {
                server.Log = Console.WriteLine;
                server.Start();
                Console.WriteLine($"Backend stand-in listening on {server.BaseUri}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
