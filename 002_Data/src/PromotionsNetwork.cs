/*
 * Requests promotions from a fixed gateway endpoint. PromotionsNetworkResponse maps the JSON
 * "promolist" array onto Promotions.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Domain;
using Newtonsoft.Json;

namespace Data
{
    public class PromotionsNetwork : IPromotionsNetwork
    {

        public Task<PromotionsNetworkResponse> GetPromotionsAsync()
        {
            string endpoint = "cms/s/css/app/cms-conf/promotions-json";
            // Returns the gateway task directly instead of awaiting it.
            return gateway.GetAsync<PromotionsNetworkResponse>(endpoint);
        }

        private readonly IGateway gateway;
        public PromotionsNetwork(IGateway gateway){
            this.gateway = gateway;
        }

      
    }

    public class PromotionsNetworkResponse
    {
        [JsonProperty("promolist")]
        public System.Collections.Generic.List<PromotionBody> Promotions { get; set; }
    }
}
