/*
 * Maps a domain ticket inquiry onto the scan result view model, copying the display control number
 * and message and turning the game and status enums into their names.
 */
using Domain;

namespace Presentation
{
    public class ScanResultPresenterAdapter : IScanResultPresenterAdapter
    {
        private readonly IGameIdConverter gameConverter;

        public ScanResultPresenterAdapter(IGameIdConverter gameConverter)
        {
            this.gameConverter = gameConverter;
        }

        public ScanResultViewModel Convert(TicketInquiry ticketInquiry)
        {
            // The image name is "scanresult_" followed by whatever id the injected converter
            // returns for the game.
            return new ScanResultViewModel
            {
                TicketNumber = ticketInquiry.DisplayControlNumber,
                Message = ticketInquiry.Message,
                ImageName = "scanresult_" + gameConverter.ConvertToGameId(ticketInquiry.Game),
                GameName = ticketInquiry.Game.ToString(),
                Status = ticketInquiry.Status.ToString()
            };
        }
    }
}
