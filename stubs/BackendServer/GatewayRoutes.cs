// Stand-in backend: the gateway's own paths (client ids, jackpots, service notifications and the
// action messages attached to them).
using System;
using System.Collections.Concurrent;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class GatewayRoutes : IRoutes
    {
        public const string MessageIdHeaderName = "X-Action-Message-Id";

        readonly ConcurrentDictionary<string, string> clientIds = new ConcurrentDictionary<string, string>();
        StubServer server;

        public void Register(StubServer server)
        {
            this.server = server;
            server.Map("POST", "gateway/authenticate", Authenticate);
            server.Map("GET", "jackpot", _ => StubResponse.Json(new JObject { ["jackpots"] = new JObject { ["jackpotsList"] = new JObject { ["game"] = server.ReadData("jackpots.json") } } }));
            server.Map("GET", "(sn-[a-z-]+)", ServiceNotification);
            server.Map("GET", "gateway/messages/([^/]+)", Message);
        }

        /// <summary>A known API key (sent as gatewayAcl) gets a client id, kept for the server's life.
        /// Run under a base path, the server plays the third-party mock server (the app's MOCK
        /// environment sends no key), which checks no key.</summary>
        StubResponse Authenticate(StubRequest request)
        {
            var apiKey = (string)request.Json["gatewayAcl"];
            var known = new Uri(server.BaseUri).AbsolutePath != "/" || server.ReadData("apikeys.json").Values<string>().Contains(apiKey);
            if (!known) { return StubResponse.Json(new { error = "unknown API key" }, 401); }

            var clientId = clientIds.GetOrAdd(apiKey ?? "", _ => Guid.NewGuid().ToString("N"));
            var response = StubResponse.Json(new { });
            response.Headers["X-client-id"] = clientId;
            return response;
        }

        /// <summary>A notification path answers empty, with the id of its message attached if one exists.</summary>
        StubResponse ServiceNotification(StubRequest request)
        {
            var name = request.Match.Groups[1].Value;
            var message = server.ReadData("messages.json").FirstOrDefault(m => (string)m["path"] == name);
            var response = StubResponse.Json(new { });
            if (message != null) { response.Headers[MessageIdHeaderName] = (string)message["id"]; }
            return response;
        }

        StubResponse Message(StubRequest request)
        {
            var id = request.Match.Groups[1].Value;
            var message = server.ReadData("messages.json").FirstOrDefault(m => (string)m["id"] == id);
            if (message == null) { return StubResponse.Json(new { error = "no such message" }, 404); }
            return StubResponse.Json(new { message = new { id, title = message["title"], body = message["body"] } });
        }
    }
}
