/*
 * Asynchronously fetches the promotions response from the network.
 */
using System.Threading.Tasks;

namespace Data
{
    public interface IPromotionsNetwork
    {
        Task<PromotionsNetworkResponse> GetPromotionsAsync();
    }
}
