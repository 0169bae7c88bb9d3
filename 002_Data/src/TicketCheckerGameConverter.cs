/*
 * Maps ticket-checker game names to the domain Game enum by exact, case-sensitive match. Lottery
 * names are uppercase and sports entries are mixed case, so the text must match as written.
 * Unknown text, and null, fall through to Game.NoGame instead of throwing, unlike the
 * winning-numbers converter.
 */
using System;
using Domain;

namespace Data
{
    public class TicketCheckerGameConverter : IGameConverter
    {
        public Game Convert(string game)
        {
            switch (game)
            {
                case "LOTTO MAX":
                    return Game.LottoMax;
                case "WESTERN MAX":
                    return Game.WesternMax;
                case "PICK 2":
                    return Game.Pick2;
                case "PICK 3":
                    return Game.Pick3;
                case "PICK 4":
                    return Game.Pick4;
                case "DAILY GRAND":
                    return Game.DailyGrand;
                case "KENO":
                    return Game.Keno;
                case "POKER LOTTO":
                    return Game.PokerLotto;
                case "LOTTO 6/49":
                    return Game.Lotto649;
                case "WESTERN 649":
                    return Game.Western649;
                case "SCRATCH 'N WIN":
                    return Game.ScratchNWin;
                // Case matters here: "PRO LINE" does not match and becomes Game.NoGame.
                case "Pro Line":
                    return Game.ProLine;
                case "Point Spread":
                    return Game.PointSpread;
                case "Pools":
                    return Game.Pools;
                case "Over/Under":
                    return Game.OverUnder;
                case "Double Play":
                    return Game.DoublePlay;
                case "Props":
                    return Game.Props;
                case "Combo Play":
                    return Game.ComboPlay;
                case "Futures":
                    return Game.Futures;
                // "Sport Select" maps to Game.SportSelect, and "Over/Under" above maps to Game.OverUnder.
                case "Sport Select":
                    return Game.SportSelect;
                // Empty strings, and names such as "PICK" or "pick" that match no case above, also
                // end up here.
                default:
                    return Game.NoGame;
            }
        }
    }
}
