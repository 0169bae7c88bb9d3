// Stand-in for the XamarinmCloudGateway.ActionMessage library (gateway action messages), written
// from the project's calls only. A server may attach a message id to any response in the
// X-Action-Message-Id header; the handler fetches that message and shows it once.
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace XamarinmCloudGateway.ActionMessage
{
    public class ActionMessage
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public class GatewayMessagesResponse
    {
        public ActionMessage Message { get; set; }
    }

    public interface IActionMessagePresenter
    {
        void DisplayMessage(ActionMessage message);
    }

    /// <summary>Keeps the ids of the messages already shown, as a JSON list.</summary>
    public interface IPersistentMessageStorage
    {
        string GetShownActionMessages();
        void UpdateShownActionMessages(string messageIdsJson);
    }

    public interface IMessagesNetwork
    {
        Task<GatewayMessagesResponse> GetMessageAsync(string id);
    }

    public class ActionMessageHandlerFactory
    {
        public const string MessageIdHeaderName = "X-Action-Message-Id";

        readonly IMessagesNetwork network;
        readonly IActionMessagePresenter presenter;
        readonly IPersistentMessageStorage storage;

        public ActionMessageHandlerFactory(IMessagesNetwork network, IActionMessagePresenter presenter, IPersistentMessageStorage storage)
        {
            this.network = network;
            this.presenter = presenter;
            this.storage = storage;
        }

        public DelegatingHandler CreateActionMessageHandler() => new ActionMessageHandler(this);

        async Task ShowOnceAsync(string id)
        {
            var shown = JsonConvert.DeserializeObject<List<string>>(storage.GetShownActionMessages() ?? "") ?? new List<string>();
            if (shown.Contains(id)) { return; }

            var response = await network.GetMessageAsync(id);
            if (response?.Message == null) { return; }

            shown.Add(id);
            storage.UpdateShownActionMessages(JsonConvert.SerializeObject(shown));
            presenter.DisplayMessage(response.Message);
        }

        class ActionMessageHandler : DelegatingHandler
        {
            readonly ActionMessageHandlerFactory factory;

            public ActionMessageHandler(ActionMessageHandlerFactory factory)
            {
                this.factory = factory;
            }

            protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                var response = await base.SendAsync(request, cancellationToken);
                if (response.Headers.TryGetValues(MessageIdHeaderName, out var ids))
                {
                    foreach (var id in ids)
                    {
                        await factory.ShowOnceAsync(id);
                    }
                }
                return response;
            }
        }
    }
}
