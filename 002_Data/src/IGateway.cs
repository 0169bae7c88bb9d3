/*
 * HTTP gateway: exposes its HttpClient and client id, gets typed results by path, and switches or
 * reports the environment.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Data
{
    public interface IGateway : IPreferencesServiceProvider
    {
        HttpClient HttpClient { get; }
        string ClientId { get; set; }
        Task<T> GetAsync<T>(string path);
        void ChangeEnvironment(IEnvironment environment);
        Task<string> FetchClientIdAsync();
        IEnvironment GetEnvironment();
    }
}
