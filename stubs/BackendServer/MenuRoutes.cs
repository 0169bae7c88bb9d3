// Stand-in backend: the CMS side-menu configuration (the lhn-menu path), built from data/menu.json.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class MenuRoutes : IRoutes
    {
        StubServer server;

        public void Register(StubServer server)
        {
            this.server = server;
            server.Map("GET", "cms/s/css/app/cms-conf/lhn-menu", Menu);
        }

        /// <summary>
        /// The published entries in the file's order, as one settings block (an object, not an array,
        /// as the CMS sends a single block); the Published flag is the CMS's own and is not sent.
        /// </summary>
        StubResponse Menu(StubRequest request)
        {
            var items = new JArray(server.ReadData("menu.json")
                .Where(item => (bool)item["Published"])
                .Select(item =>
                {
                    var copy = (JObject)item.DeepClone();
                    copy.Remove("Published");
                    return copy;
                }));
            return StubResponse.Json(new JObject { ["Settings"] = new JObject { ["Items"] = items } });
        }
    }
}
