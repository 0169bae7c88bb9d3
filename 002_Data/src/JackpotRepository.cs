/*
 * Turns the jackpot network response into domain Jackpot objects and records when the response
 * arrived. Game codes pass through WinningNumbersGameConverter and dates through
 * DateTimeOffset.Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;

namespace Data
{
    public class JackpotRepository : IJackpotRepository
    {
        private readonly IJackpotNetwork network;
        private readonly IDateReceivedProvider dateReceivedProvider;
        private IGameConverter gameConverter;

        public DateTime? LastUpdatedDateTime { get; private set; }

        public JackpotRepository(INetwork network, IDateReceivedProvider dateReceivedProvider = null)
        {
            this.network = network.JackpotNetwork;
            gameConverter = new WinningNumbersGameConverter();
            // Falls back to the real clock when no provider is injected, so the provider is never
            // null after construction.
            this.dateReceivedProvider = dateReceivedProvider ?? new DateReceivedProvider();
        }

        public async Task<List<Jackpot>> GetJackpotsAsync()
        {
            // Any failure but a lost connection, including an unsupported game type or an
            // unparsable date, makes the whole call return null rather than a partial list.
            try
            {
                var response = await network.GetJackpotsAsync();

                // The timestamp is taken before conversion, so it is updated even when conversion
                // then fails and null is returned.
                LastUpdatedDateTime = dateReceivedProvider?.ObtainDateTimeResponseReceived();

                return response.JackpotItems.Select(ConvertJackpotItemToJackpot).ToList();
            }
            catch (Exception e) when (!(e is NoInternetConnectionException))
            {
                return null;
            }
        }

        private Jackpot ConvertJackpotItemToJackpot(JackpotItem jackpotItem)
        {
            var game = gameConverter.Convert(jackpotItem.GameType);
            // Taking DateTime drops the offset without converting. For example, a value parsed as
            // 20:00 at -05:00 becomes a plain 20:00.
            var date = DateTimeOffset.Parse(jackpotItem.Date);

            return new Jackpot
            {
                Game = game,
                Amount = jackpotItem.Amount,
                SubDraws = jackpotItem.SubDraws,
                Date = date.DateTime
            };
        }
    }
}
