// Stand-in backend: the winning numbers paths (a draw by game and date, Keno draws by draw-number
// range, the win tracker and the text banners), computed from data/winningnumbers.json.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BackendServer
{
    public class WinningNumbersRoutes : IRoutes
    {
        StubServer server;

        public void Register(StubServer server)
        {
            this.server = server;
            server.Map("GET", "winningnumbers", Draw);
            server.Map("GET", "winningnumbers/draws", DrawRange);
            server.Map("GET", "winningnumbers/wintracker", _ => StubResponse.Json(new JObject
            {
                ["WatchAndWinWinner"] = new JArray(Data()["winTracker"].OrderByDescending(w => DateTime.Parse((string)w["DateTime"], CultureInfo.InvariantCulture)))
            }));
            server.Map("GET", "winningnumbers/banners", _ => StubResponse.Json(Data()["textBanners"].ToString()));
        }

        JToken Data() => server.ReadData("winningnumbers.json");

        /// <summary>The game's draws, whatever the case of the name asked for.</summary>
        IOrderedEnumerable<JToken> DrawsOf(string game) =>
            Data()["draws"].Where(d => string.Equals((string)d["gameName"], game, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(d => (string)d["drawDate"]).ThenByDescending(d => (int?)d["drawNumber"] ?? 0);

        /// <summary>The draw of the given date (yyyyMMdd, as the app asks), or the game's latest without one.</summary>
        StubResponse Draw(StubRequest request)
        {
            var date = request.Query["date"];
            var draws = DrawsOf(request.Query["game"]);
            var draw = string.IsNullOrEmpty(date)
                ? draws.FirstOrDefault()
                : draws.FirstOrDefault(d => DateTime.ParseExact((string)d["drawDate"], "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("yyyyMMdd") == date);
            if (draw == null) { return StubResponse.Json(new { error = "no such draw" }, 404); }
            return StubResponse.Json(new JObject { ["winningNumbers"] = draw });
        }

        /// <summary>The game's draws numbered from start to end inclusive, in draw order; none gives an empty array.</summary>
        StubResponse DrawRange(StubRequest request)
        {
            var start = int.Parse(request.Query["start"]);
            var end = int.Parse(request.Query["end"]);
            var draws = DrawsOf(request.Query["game"])
                .Where(d => (int)d["drawNumber"] >= start && (int)d["drawNumber"] <= end)
                .OrderBy(d => (int)d["drawNumber"])
                .Select(d => new JObject { ["winningNumbers"] = d });
            return StubResponse.Json(new JArray(draws).ToString());
        }
    }
}
