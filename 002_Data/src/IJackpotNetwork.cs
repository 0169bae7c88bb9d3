/*
 * Asynchronously fetches the jackpots response from the network.
 */
using System.Threading.Tasks;

namespace Data
{
    public interface IJackpotNetwork
    {
        Task<JackpotsResponse> GetJackpotsAsync();
    }
}
