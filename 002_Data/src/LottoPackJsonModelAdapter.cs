/*
 * Turns a domain lotto pack into the JSON model: the name loses its spaces, the cost is copied,
 * and each pack game becomes a game-name string in pack order.
 */
using Domain;
using System.Collections.Generic;

namespace Data
{
    public class LottoPackJsonModelAdapter
    {
        public LottoPackJsonModel Convert(Domain.LottoPack lottoPack)
        {
            // Removing spaces turns 'Super Pack' into 'SuperPack', the same form used as gN in the
            // fixed QR JSON.
            return new LottoPackJsonModel
            {
                Name = lottoPack.Name.Replace(" ", ""),
                Cost = lottoPack.Cost,
                Games = GetJsonGamesFromPack(lottoPack.Games)
            };
        }

        private List<string> GetJsonGamesFromPack(List<Domain.LottoPackGame> packGames)
        {
            var jsonGames = new List<string>();
            foreach (var packGame in packGames)
            {
                var gameString = GetGameString(packGame.Game);
                jsonGames.Add(gameString);
            }

            return jsonGames;
        }

        private string GetGameString(Game game)
        {
            switch (game)
            {
                case Game.LottoMax:
                    return "LottoMax";
                case Game.Lotto649:
                    return "Lotto649";
                case Game.WesternMax:
                    return "WesternMax";
                case Game.Western649:
                    return "Western649";
                case Game.DailyGrand:
                    return "DailyGrand";
            }

            // Any game without a case here maps to an empty string, which is still added to the
            // list.
            return "";
        }
    }
}
