/*
 * Maps winning-numbers and jackpot game codes to the domain Game enum, accepting either short
 * lowercase codes or uppercase names. Lotto 6/49 matches only its full name, and "pick" maps to
 * the general Pick value. Any other input, including null, throws, and JackpotRepository turns
 * that into a null list.
 */
using System;
using Domain;

namespace Data
{
    public class WinningNumbersGameConverter : IGameConverter
    {
        public Game Convert(string game)
        {
            switch (game)
            {
                case "lmax":
                case "LOTTO MAX":
                    return Game.LottoMax;
                case "wmax":
                case "WESTERN MAX":
                    return Game.WesternMax;
                case "w649":
                case "WESTERN 649":
                    return Game.Western649;
                case "dgrd":
                case "DAILY GRAND":
                    return Game.DailyGrand;
                case "LOTTO 6/49":
                    return Game.Lotto649;
                case "pick":
                    return Game.Pick;
                case "PICK 2":
                    return Game.Pick2;
                case "PICK 3":
                    return Game.Pick3;
                case "PICK 4":
                    return Game.Pick4;
                case "POKER LOTTO":
                    return Game.PokerLotto;
                case "keno":
                case "KENO":
                    return Game.Keno;
                default:
                    // For example, "649" throws with the message "Unsupported game: 649".
                    throw new Exception($"Unsupported game: {game}");
            }
        }
    }
}
