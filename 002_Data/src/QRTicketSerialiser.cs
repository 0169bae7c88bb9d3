/*
 * Serialises tickets and pack models with default Json.NET settings, so no type names are written,
 * unlike in the stored ticket JSON.
 */
using Newtonsoft.Json;

namespace Data
{
    public class QRTicketSerialiser
    {
        public string SerialiseToJson(BaseTicket ticket)
        {
            return JsonConvert.SerializeObject(ticket);
        }

        public string SerialiseToJson(LottoPackJsonModel lottoPack)
        {
            return JsonConvert.SerializeObject(lottoPack);
        }
    }
}
