/*
 * A message handler that runs the device connection check before passing the request on. If the
 * check throws, the exception propagates and the request is never sent.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    class InternetConnectionHandler : DelegatingHandler
    {
        readonly IConnectionChecker connectionChecker;

        public InternetConnectionHandler(IConnectionChecker connectionChecker)
        {
            this.connectionChecker = connectionChecker;
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            connectionChecker.EnsureInternetIsConnected();
            return base.SendAsync(request, cancellationToken);
        }
    }
}
