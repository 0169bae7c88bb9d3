/*
 * Reads the first value of a named response header, or returns the given default when the header
 * is absent; only response headers are searched, not content headers.
 */
using System.Linq;
using System.Net.Http;

namespace Data
{
    internal static class HttpExtensions
    {
        public static string GetFirstHeaderValueOrDefault(this HttpResponseMessage httpResponse, string headerName, string defaultValue)
        {
            if (!httpResponse.Headers.TryGetValues(headerName, out var headerValues))
            {
                return defaultValue;
            }
            else
            {
                return headerValues.First();
            }
        }
    }
}
