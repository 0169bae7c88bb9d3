/*
 * Wraps a handler in a delegating handler and returns the wrapper, so
 * a.DecorateWith(b).DecorateWith(c) sends requests through c, then b, then a.
 */
using System.Net.Http;

namespace Data
{
    internal static class HttpClientExtensions
    {
        public static DelegatingHandler DecorateWith(this HttpMessageHandler httpClientHandler, DelegatingHandler delegatingHandler)
        {
            delegatingHandler.InnerHandler = httpClientHandler;
            return delegatingHandler;
        }
    }
}
