// Stand-in backend: the promotions the CMS publishes, from data/promotions.json in its order. Their
// content and image paths are answered as addresses on this server.
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class PromotionsRoutes : IRoutes
    {
        StubServer server;

        public void Register(StubServer server)
        {
            this.server = server;
            server.Map("GET", "cms/s/css/app/cms-conf/promotions-json", Promotions);
        }

        StubResponse Promotions(StubRequest request)
        {
            var promotions = (JArray)server.ReadData("promotions.json");
            foreach (var promotion in promotions)
            {
                promotion["contentUrl"] = server.BaseUri + (string)promotion["contentUrl"];
                promotion["imageUrl"] = server.BaseUri + (string)promotion["imageUrl"];
            }
            return StubResponse.Json(new JObject { ["promolist"] = promotions });
        }
    }
}
