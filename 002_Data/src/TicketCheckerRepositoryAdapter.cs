/*
 * Builds a domain TicketInquiry from the flat response by passing the game name through the game
 * converter and the status text through ConvertStatus; the control numbers and the message are
 * copied as they are.
 */
using Domain;

namespace Data
{
    /// <summary>
    /// Maps the server's game name and status onto the domain; any status other than "WIN" or
    /// "NONWIN" is Other.
    /// </summary>
    public class TicketCheckerRepositoryAdapter : ITicketCheckerRepositoryAdapter
    {
        private readonly IGameConverter gameConverter;

        public TicketCheckerRepositoryAdapter(IGameConverter gameConverter)
        {
            this.gameConverter = gameConverter;
        }

        public TicketInquiry Convert(TicketCheckerResponse response)
        {
            // Game is set first, so whatever the converter does with an unknown name happens
            // before the status is read.
            return new TicketInquiry
            {
                Game = gameConverter.Convert(response.GameName),
                Status = ConvertStatus(response.Status),
                Message = response.Message,
                DisplayControlNumber = response.DisplayControlNumber,
                ControlNumber = response.ControlNumber
            };
        }

        private InquiryStatus ConvertStatus(string status)
        {
            // Matching is exact and case-sensitive, so "win" or a null status also ends up as
            // Other.
            switch (status)
            {
                case "WIN":
                    return InquiryStatus.Win;
                case "NONWIN":
                    return InquiryStatus.NonWin;
                default:
                    return InquiryStatus.Other;
            }
        }
    }
}
