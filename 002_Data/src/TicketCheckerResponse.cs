namespace Data
{
    /// <summary>
    /// A ticket inquiry with the game and status still as the server's text.
    /// </summary>
    public class TicketCheckerResponse
    {
        public string ControlNumber { get; set; }
        public string DisplayControlNumber { get; set; }
        public string GameName { get; set; }
        public string Status { get; set; }
        public string Message { get; set; }
    }
}
