using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using BackendServer;
using ConsoleHost;
using Domain;
using Initialisation;
using Newtonsoft.Json;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The app as the host starts it: the backend stand-in in-process on a free port, a console
    /// device whose saved environment points at it, then Context.InitialiseAsync.
    /// </summary>
    public sealed class TestApp : IDisposable
    {
        public StubServer Server { get; }
        public ConsoleDevice Device { get; }
        public IUseCases UseCases => Context.UseCases;

        TestApp(StubServer server, ConsoleDevice device)
        {
            Server = server;
            Device = device;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Starts the stand-in and the app; storage is new unless one is given (a second start on the same device).</summary>
        public static async Task<TestApp> StartAsync(DeviceStorage storage = null, DeviceType deviceType = DeviceType.Android)
        {
            var server = new StubServer(FreePort());
            server.Start();
            storage = storage ?? new DeviceStorage();
            storage.UpdateEnvironment(JsonConvert.SerializeObject(new
            {
                Name = "LOCAL",
                BaseUri = server.BaseUri,
                ApiKey = "TEST_ANDROID_API_KEY",
                MCloudAcl = "TEST_MCLOUD_ACL",
                CmsUri = server.BaseUri + "cms"
            }));
            var device = new ConsoleDevice(storage, deviceType) { Print = _ => { } };
            await Context.InitialiseAsync(device);
            return new TestApp(server, device);
        }

        public void Dispose() => Server.Dispose();
    }
}
