/*
 * HTTP transport that posts each request's content to a single fixed URI, adding headers and
 * applying a per-request deadline. Connection-wide headers and the default timeout live in
 * Context, and a request's own context can add or override headers and supply its own timeout. The
 * HttpClient's own timeout is disabled, and the deadline is instead enforced by a cancellation
 * token created for each send.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ElroNo.Requests;

namespace ElroNo
{
    public class MasConnection : IMasConnection
    {
        public Uri Uri { get; private set; }

        public HttpClient HttpClient { get; set; }

        public RequestContext Context { get; } = new RequestContext();

        public MasConnection(Uri uri, HttpClient httpClient = null)
        {
            Uri = uri ?? throw new ArgumentNullException(nameof(uri), "Cannot create a new connection with a null uri.");
            HttpClient = httpClient ?? new HttpClient();
            // The client's existing timeout becomes the connection default in milliseconds; the
            // HttpClient default of 100 seconds becomes 100000. An infinite client timeout gives
            // -1, which later means no deadline.
            Context.Timeout = (int)HttpClient.Timeout.TotalMilliseconds;
            HttpClient.Timeout = Timeout.InfiniteTimeSpan;
            Context.TimeoutChanged += Context_TimeoutChanged;
        }

        public async Task<HttpResponseMessage> SendAsync(IMasRequest request)
        {
            if (request == null)
                throw new ArgumentNullException(nameof(request), "Cannot send a null request.");

            // The token source lives for one send and is disposed once the response arrives, so
            // each request gets its own deadline.
            using var cancellationTokenSource = new CancellationTokenSource();
            var content = request.ToHttpContent();
            ConfigureHeaders(request, content, cancellationTokenSource);

            return await HttpClient.PostAsync(Uri, content, cancellationTokenSource.Token);
        }

        public void ConfigureHeaders(IMasRequest request, HttpContent content, CancellationTokenSource cancellationTokenSource)
        {
            // Connection headers are copied first, so request headers, merged with overwrite, win
            // on duplicate names without altering Context.Headers.
            var headers = new Dictionary<string, string>(Context.Headers);

            if (request.Context != null)
                headers.AddAll(request.Context.Headers);

            AddHeadersToRequest(content, headers);
            SetTimeout(request, cancellationTokenSource);
        }

        private void AddHeadersToRequest(HttpContent content, IDictionary<string, string> headers)
        {
            if (headers != null && headers.Count > 0)
            {
                foreach (var header in headers)
                {
                    // Each header is added to the content's headers with a single value.
                    content.Headers.Add(header.Key, new List<string> { header.Value });
                }
            }
        }

        private void SetTimeout(IMasRequest request, CancellationTokenSource cancellationTokenSource)
        {
            var requestContext = request.Context;
            // A positive request timeout wins; otherwise a positive connection timeout applies. If
            // neither is positive, the token is never cancelled and the send has no deadline. For
            // example, a request timeout of 0 with a connection timeout of 30000 gives 30 seconds.
            if (ShouldSetTimeoutFromContext(requestContext))
            {
                SetTimeout(cancellationTokenSource, requestContext);
            }
            else if (ShouldSetTimeoutFromContext(Context))
            {
                SetTimeout(cancellationTokenSource, Context);
            }
        }

        private void SetTimeout(CancellationTokenSource cancellationTokenSource, RequestContext context)
        {
            var delay = CreateTimeSpan(context.Timeout);
            ConfigureDeley(cancellationTokenSource, delay);
        }

        private bool ShouldSetTimeoutFromContext(RequestContext context)
        {
            return context != null && context.Timeout > 0;
        }

        /// <summary>
        /// Virtual so that a derived class can change how the delay is applied to the token source.
        /// </summary>
        protected virtual void ConfigureDeley(CancellationTokenSource cancellationTokenSource, TimeSpan delay)
        {
            cancellationTokenSource.CancelAfter(delay);
        }

        private void Context_TimeoutChanged(int timeout)
        {
            // Keeps the client unbounded even if the context timeout changes, because the deadline
            // lives on each request's token; a client that is already unbounded is left alone, as
            // a client that has sent a request refuses any change.
            if (HttpClient.Timeout != Timeout.InfiniteTimeSpan)
                HttpClient.Timeout = Timeout.InfiniteTimeSpan;
        }

        private TimeSpan CreateTimeSpan(int timeout)
        {
            return TimeSpan.FromMilliseconds(timeout);
        }
    }
}
