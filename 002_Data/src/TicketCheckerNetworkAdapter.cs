namespace Data
{
    /// <summary>
    /// Unwraps the inquiry from the gateway response; throws if the ticketInquiry level is missing.
    /// </summary>
    public class TicketCheckerNetworkAdapter
    {
        public TicketCheckerResponse Convert(TicketCheckerNetworkResponse response)
        {
            var inquiry = response.Inquiry;
            return new TicketCheckerResponse
            {
                ControlNumber = inquiry.ControlNumber,
                DisplayControlNumber = inquiry.DisplayControlNumber,
                GameName = inquiry.GameName,
                Status = inquiry.Status,
                Message = inquiry.Message
            };
        }
    }
}
