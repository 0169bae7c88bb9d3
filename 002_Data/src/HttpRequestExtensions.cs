/*
 * Stores and reads a per-request timeout in the request's Properties bag under one key, for
 * TimeoutHandler to pick up. A stored TimeSpan? that has a value is boxed as a TimeSpan and reads
 * back as one. A stored null, or any value that is not a TimeSpan, reads back as null, which means
 * the default applies.
 */
using System;
using System.Net.Http;

namespace Data
{
    public static class HttpRequestExtensions
    {
        static string TimeoutPropertyKey = "RequestTimeout";

        public static void SetTimeout(this HttpRequestMessage request, TimeSpan? timeout)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            request.Properties[TimeoutPropertyKey] = timeout;
        }

        public static TimeSpan? GetTimeout(this HttpRequestMessage request)
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            if (request.Properties.TryGetValue(TimeoutPropertyKey, out var value) && value is TimeSpan)
            {
                return (TimeSpan)value;
            }

            return null;
        }
    }
}
