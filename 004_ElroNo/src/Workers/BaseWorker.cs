using System;
using System.Threading.Tasks;
using ElroNo.Requests;
using ElroNo.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ElroNo.Workers
{
    /// <summary>
    /// Posts a request over the connection and fills the result from the reply's envelope. The
    /// handler sees the typed reply only when the request succeeded; a failure to send or read
    /// becomes the result's Exception.
    /// </summary>
    internal class BaseWorker<TResult, TResponse> : IWorker<TResult, TResponse> where TResult : BaseResult, new()
    {
        protected IMasConnection Connection { get; }

        protected IRequestFactory RequestFactory { get; }

        public BaseWorker(IMasConnection connection, IRequestFactory requestFactory)
        {
            Connection = connection;
            RequestFactory = requestFactory;
        }

        public virtual async Task<TResult> Send(IMasRequest request, IResponseHandler<TResponse, TResult> handler)
        {
            var result = new TResult();
            await Send(request, handler, result);

            return result;
        }

        /// <summary>
        /// Fills the given result and returns the reply's JSON, or null when none was read.
        /// </summary>
        protected async Task<JObject> Send(IMasRequest request, IResponseHandler<TResponse, TResult> handler, TResult result)
        {
            try
            {
                var httpResponse = await Connection.SendAsync(request);
                result.StatusCode = httpResponse.StatusCode;

                // Dates are left as the text the service sent, so string fields keep their form.
                var reply = JsonConvert.DeserializeObject<JObject>(await httpResponse.Content.ReadAsStringAsync(), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                var envelope = reply.ToObject<MaSResponse<Response<JToken>>>().Response;
                if (envelope != null)
                {
                    result.Timestamp = envelope.Timestamp;
                    result.Outage = envelope.Outage;
                    foreach (var error in envelope.Errors)
                    {
                        result.Errors.Add(new BaseResult.Error(error.Code, error.SubCode, error.Field, error.Message));
                    }
                    foreach (var message in envelope.ActionMessages)
                    {
                        var actionMessage = new BaseResult.ActionMessage(message.Type, message.Message);
                        foreach (var option in message.Options)
                        {
                            actionMessage.Options.Add(new BaseResult.Option(option.Type, option.Url, option.Content));
                        }
                        result.ActionMessages.Add(actionMessage);
                    }
                }

                result.Success = httpResponse.IsSuccessStatusCode && envelope != null && result.Errors.Count == 0;
                if (result.Success)
                {
                    handler.ProcessResponse(reply.ToObject<TResponse>(), result);
                }

                return reply;
            }
            catch (Exception exception)
            {
                result.Success = false;
                result.Exception = exception;

                return null;
            }
        }
    }
}
