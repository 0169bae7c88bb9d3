// Stand-in backend: the ticket checker. A control number is looked up in data/tickets.json and its
// boards compared with the winning numbers of its draw; a board with at least the draw's
// minMatches numbers wins. A number that is not in the data (or whose draw is not there) gets the
// "other" outcome.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class TicketCheckRoutes : IRoutes
    {
        public const string CannotScanMessage = "This ticket cannot be scanned at this time. Please see a retailer.";

        StubServer server;

        public void Register(StubServer server)
        {
            this.server = server;
            server.Map("GET", "ticketcheck", TicketCheck);
        }

        StubResponse TicketCheck(StubRequest request)
        {
            var controlNumber = request.Query["ControlNumber"] ?? "";
            var data = server.ReadData("tickets.json");
            var ticket = data["tickets"].FirstOrDefault(t => (string)t["controlNumber"] == controlNumber);
            var draw = ticket == null ? null : data["draws"].FirstOrDefault(d =>
                (string)d["game"] == (string)ticket["game"] && (string)d["drawDate"] == (string)ticket["drawDate"]);

            if (draw == null)
            {
                return Inquiry(controlNumber, null, "OTHER", CannotScanMessage);
            }

            var winningNumbers = draw["numbers"].Values<int>().ToList();
            var matches = ticket["boards"].Select(board => board.Values<int>().Count(winningNumbers.Contains)).ToList();
            var best = matches.Max();
            if (best >= (int)draw["minMatches"])
            {
                var board = matches.IndexOf(best) + 1;
                return Inquiry(controlNumber, (string)ticket["game"], "WIN",
                    $"Congratulations! Board {board} matched {best} of {winningNumbers.Count} numbers in the {draw["drawDate"]} draw.");
            }
            return Inquiry(controlNumber, (string)ticket["game"], "NONWIN",
                $"This ticket is not a winner in the {draw["drawDate"]} draw.");
        }

        static StubResponse Inquiry(string controlNumber, string game, string status, string message) =>
            StubResponse.Json(new JObject
            {
                ["ticketInquiry"] = new JObject
                {
                    ["controlNumber"] = controlNumber,
                    ["displayControlNumber"] = string.Join("-", Enumerable.Range(0, (controlNumber.Length + 3) / 4)
                        .Select(i => controlNumber.Substring(i * 4, System.Math.Min(4, controlNumber.Length - i * 4)))),
                    ["gameName"] = game,
                    ["status"] = status,
                    ["message"] = message
                }
            });
    }
}
