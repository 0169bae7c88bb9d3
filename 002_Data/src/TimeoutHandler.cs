/*
 * A message handler that enforces a per-request timeout: 15 seconds unless the request sets its
 * own through SetTimeout. It links a new token to the caller's token and cancels it after the
 * timeout. The resulting cancellation becomes a TimeoutException when the caller did not cancel.
 * An infinite timeout skips the extra token and passes the caller's token through unchanged.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Data
{
    public class TimeoutHandler : DelegatingHandler
    {
        public TimeSpan DefaultTimeout { get; set; } = TimeSpan.FromSeconds(15);

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            using (var cts = GetCancellationTokenSource(request, cancellationToken))
            {
                try
                {
                    return await base.SendAsync(request, cts?.Token ?? cancellationToken);
                }
                catch (OperationCanceledException)
                {
                    // A cancellation requested by the caller is rethrown as it is; only the
                    // timer's cancellation becomes a TimeoutException.
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        throw new TimeoutException();
                    }

                    throw;
                }
            }
        }

        CancellationTokenSource GetCancellationTokenSource(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // For example, a request with SetTimeout of 5 seconds is cancelled after 5 seconds. A
            // request with no value, or a stored null, uses DefaultTimeout.
            var timeout = request.GetTimeout() ?? DefaultTimeout;

            if (timeout == Timeout.InfiniteTimeSpan)
            {
                // No need to create a CTS if there's no timeout
                return null;
            }

            var cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            cts.CancelAfter(timeout);

            return cts;
        }
    }
}
