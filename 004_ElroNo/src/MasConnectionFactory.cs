/*
 * Builds a MasConnection from a URI string parsed into a Uri.
 */
using System;

namespace ElroNo
{
    internal class MasConnectionFactory : IMasConnectionFactory
    {
        public IMasConnection CreateConnection(string uri)
        {
            return new MasConnection(new Uri(uri));
        }
    }
}
