/*
 * Copies the gateway's message item into an ActionMessage, with Body becoming Message.
 */
using XamarinmCloudGateway.ActionMessage;

namespace Data
{
    public class ActionMessagesNetworkAdapter
    {
        public GatewayMessagesResponse Convert(GatewayMessagesNetworkResponse response)
        {
            // A null response or a missing message gives a null Message rather than an exception.
            var message = response?.Message;
            return new GatewayMessagesResponse
            {
                Message = message == null ? null : new ActionMessage { Id = message.Id, Title = message.Title, Message = message.Body }
            };
        }
    }
}
