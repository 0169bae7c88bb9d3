using System.Net.Http;
using ElroNo.Requests.RequestVerbs;

namespace ElroNo.Requests
{
    /// <summary>
    /// A request envelope: its body, its verb, its own transport settings and its HTTP content.
    /// </summary>
    public interface IMasRequest
    {
        MasRequestBody Request { get; }
        RequestVerb Verb { get; set; }
        RequestContext Context { get; }

        HttpContent ToHttpContent();
    }
}
