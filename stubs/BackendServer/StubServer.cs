// Stand-in backend: the HTTP listener and its routing. Each group of paths registers its handlers
// in the constructor below; answers are computed from the request and the files in data/.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class StubRequest
    {
        public string Method { get; set; }
        /// <summary>Path below the base path, without a leading '/'.</summary>
        public string Path { get; set; }
        public NameValueCollection Query { get; set; }
        public NameValueCollection Headers { get; set; }
        public string Body { get; set; }
        public Match Match { get; set; }
        public JObject Json => string.IsNullOrWhiteSpace(Body) ? new JObject() : JObject.Parse(Body);
    }

    public class StubResponse
    {
        public int Status { get; set; } = 200;
        public string Body { get; set; } = "";
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();

        public static StubResponse Json(object value, int status = 200) =>
            new StubResponse { Status = status, Body = value is string text ? text : JsonConvert.SerializeObject(value) };
    }

    /// <summary>A group of paths; each implementation is created once per server.</summary>
    public interface IRoutes
    {
        void Register(StubServer server);
    }

    public class StubServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly List<(string Method, Regex Path, Func<StubRequest, StubResponse> Handler)> routes =
            new List<(string, Regex, Func<StubRequest, StubResponse>)>();
        readonly string basePath;

        public string BaseUri { get; }
        public string DataDirectory { get; }
        public Action<string> Log { get; set; } = _ => { };

        public StubServer(int port, string basePath = "/", string dataDirectory = null)
        {
            this.basePath = "/" + basePath.Trim('/') + (basePath.Trim('/').Length > 0 ? "/" : "");
            BaseUri = $"http://127.0.0.1:{port}{this.basePath}";
            DataDirectory = dataDirectory ?? Path.Combine(AppContext.BaseDirectory, "data");
            listener.Prefixes.Add(BaseUri);

            // Every IRoutes class of this server registers its paths.
            foreach (var type in typeof(StubServer).Assembly.GetTypes().Where(t => typeof(IRoutes).IsAssignableFrom(t) && t.IsClass))
            {
                ((IRoutes)Activator.CreateInstance(type)).Register(this);
            }
        }

        /// <summary>Registers a handler for a method and a path pattern (a regex of the whole path).</summary>
        public void Map(string method, string pathPattern, Func<StubRequest, StubResponse> handler)
        {
            routes.Add((method, new Regex("^" + pathPattern + "$", RegexOptions.IgnoreCase), handler));
        }

        /// <summary>Reads a data file, keeping date strings as written.</summary>
        public JToken ReadData(string fileName) =>
            JsonConvert.DeserializeObject<JToken>(File.ReadAllText(Path.Combine(DataDirectory, fileName)), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });

        public void Start()
        {
            listener.Start();
            Task.Run(ListenAsync);
        }

        async Task ListenAsync()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch { return; }
                _ = Task.Run(() => Answer(context));
            }
        }

        void Answer(HttpListenerContext context)
        {
            StubResponse response;
            try
            {
                response = Dispatch(context.Request);
            }
            catch (Exception e)
            {
                response = StubResponse.Json(new { error = e.Message }, 500);
            }

            try
            {
                context.Response.StatusCode = response.Status;
                context.Response.ContentType = "application/json";
                foreach (var header in response.Headers)
                {
                    context.Response.Headers[header.Key] = header.Value;
                }
                var bytes = Encoding.UTF8.GetBytes(response.Body ?? "");
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }

        StubResponse Dispatch(HttpListenerRequest httpRequest)
        {
            var path = Uri.UnescapeDataString(httpRequest.Url.AbsolutePath);
            path = path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? path.Substring(basePath.Length) : path.TrimStart('/');
            string body;
            using (var reader = new StreamReader(httpRequest.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var request = new StubRequest
            {
                Method = httpRequest.HttpMethod,
                Path = path,
                Query = HttpUtility.ParseQueryString(httpRequest.Url.Query),
                Headers = httpRequest.Headers,
                Body = body
            };

            foreach (var route in routes)
            {
                var match = route.Path.Match(path);
                if (!match.Success || !string.Equals(route.Method, request.Method, StringComparison.OrdinalIgnoreCase)) { continue; }
                request.Match = match;
                Log($"{request.Method} /{path} client={request.Headers["X-client-id"] ?? "-"} {AppStateToken.Describe(request.Headers["x-gateway-app-state"])}");
                return route.Handler(request);
            }

            Log($"{request.Method} /{path}: no such path");
            return StubResponse.Json(new { error = "not found" }, 404);
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (ObjectDisposedException) { }
        }
    }
}
