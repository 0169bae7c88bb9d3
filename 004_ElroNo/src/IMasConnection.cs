using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ElroNo.Requests;

namespace ElroNo
{
    /// <summary>
    /// One endpoint that every request is posted to, with shared headers and timeout.
    /// </summary>
    public interface IMasConnection
    {
        Uri Uri { get; }
        HttpClient HttpClient { get; set; }
        RequestContext Context { get; }

        Task<HttpResponseMessage> SendAsync(IMasRequest request);
        void ConfigureHeaders(IMasRequest request, HttpContent content, CancellationTokenSource cancellationTokenSource);
    }
}
